/*
 * Manages one OPC UA client session for a client engine: connecting, checking the new SDK session,
 * reacting to SDK events, and disconnecting. Connect and InternalConnect lead into OpenSdkSession,
 * which resolves the endpoint, builds the user identity, creates the SDK session and runs a series
 * of checks; a failed check throws a UAClientEngineException, and the half-open session is then
 * closed. The session record is the shared state: null means disconnected, and it is read and
 * written under the Serialize lock. Keep-alive failures, terminating publish errors and engine
 * failures all end up in SessionException, and each change of it is passed on to every
 * subscription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Boxing;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;
using BriviNex.BaseLib.Text;
using BriviNex.BaseLibForms;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Sdk.Extensions;
using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Sdk.Utilities;
using BriviNex.EasyOpc.UA.Toolkit;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;


namespace BriviNex.EasyOpc.UA.Toolkit
{
//=====================================================================================================================
[ComVisible(false)]
[CLSCompliant(false)]
[SecuritySafeCritical]
[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
public class UAClientSessionBase : UASession, IDisposable
{
    #region Constructors and destructor

    /// <summary>
    /// Creates a session client instance.
    /// </summary>
    ///
    /// <exception cref="System.ArgumentNullException">
    ///   <para><paramref name="endpointDescriptor"/> is <see langword="null"/>.</para>
    /// </exception>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientSessionBase([NotNull] UAEndpointDescriptor endpointDescriptor)
       : base(endpointDescriptor)
    {
       // Runs before any field is set up. The virtual factory calls below run during base-class
       // construction, so an override executes before a derived class's constructor body and must
       // not depend on that class's fields.
       Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
       // General initializations
       _sdkKeepAliveQueue = new ThreadSafeQueue<UAKeepAliveEntry>(KeepAliveQueueLimit);
       // OnSdkKeepAlive drains the keep-alive queue only when Enter on this region returns a
       // non-null execution. Otherwise it returns and leaves its entry queued. SetupSdkSession
       // resets the region for each new SDK session.
       _sdkKeepAliveRegion = new InterlockedExecutionRegion();
       // The connector is given this session and handles connect and disconnect waits and
       // reconnect requests; ConnectWait, DisconnectWait and Reconnector all delegate to it.
       _sessionConnector = new UAClientSessionConnector(this);
       // The state object holds SessionException and the retry decisions (NeedsReconnectNow,
       // ForceRetrial). It is readonly, so one instance lasts for the whole life of the session
       // across all connects.
       _sessionState = CreateClientSessionState();

       // Parameters
       ClientSessionParameters = CreateClientSessionParameters();

       // Diagnostics
       Counters = new SymbolicCounters();
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Sets the stack trace of all service exceptions in the given sequence.
    /// </summary>
    /// <param name="exceptionEnumerable">The exceptions to process; <see langword="null"/> elements are skipped.</param>
    /// <param name="stackTrace">The stack trace to set.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected static void SetServiceExceptionsStackTrace([NotNull] IEnumerable<Exception> exceptionEnumerable, [NotNull] string stackTrace)
    {
       // Both arguments are required. An empty sequence does nothing, and elements that are null
       // or are not UAServiceException fall through the "as" cast and are left unchanged.
       Contract.Requires<ArgumentNullException>(exceptionEnumerable != null, "exceptionEnumerable");
       Contract.Requires<ArgumentNullException>(stackTrace != null, "stackTrace");

       foreach (Exception exception in exceptionEnumerable)
       {
          // Only service exceptions can take an external stack trace. For example, a list holding
          // an ArgumentException and two UAServiceExceptions updates only the two service
          // exceptions.
          var serviceException = exception as UAServiceException;
          if (serviceException != null)
          {
             serviceException.SetStackTrace(stackTrace);
          }
       }
    }

    /// <summary>
    /// Validate a SDK response does not halt on a malformed server response.
    /// </summary>
    /// <param name="sdkResultCollection"></param>
    /// <param name="sdkRequestList"></param>
    /// <param name="sdkDiagnosticInfoCollection"></param>
    /// <param name="allowLessResponses"></param>
    /// <param name="allowMoreResponses"></param>
    ///
    /// <remarks>
    /// Calls into the indicated functions, but diagnoses possible exceptions and rethrows them so that higher-level
    /// code has chance to react to them.
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected static void ValidateSdkResponse([CanBeNull] IList sdkResultCollection, [CanBeNull] IList sdkRequestList, [CanBeNull] DiagnosticInfoCollection sdkDiagnosticInfoCollection,
       bool allowLessResponses, bool allowMoreResponses)
    {
       // "Inspired" by Session.ValidateResponse; currently using ValidateResponseShim only, but might need to
       // "inspire" to do more.

       // Validate the response
       using (Call.Diagnostics(CallAreas.Sdk, "ClientBase.ValidateResponse", (sdkResultCollection == null  ?  "" :
          string.Format(CultureInfo.CurrentCulture, "Count = {0}", sdkResultCollection.Count))))
       {
          // Each validation step runs inside its own Call.Diagnostics scope whose detail text is
          // "Count = n", or empty when the collection is null. For example, 3 results give "Count
          // = 3". Both flags are passed to the shim unchanged.
          ClientBaseShim.ValidateResponse(sdkResultCollection, sdkRequestList, allowLessResponses, allowMoreResponses);
       }

       // Validate the diagnostic info
       using (Call.Diagnostics(CallAreas.Sdk, "ClientBase.ValidateDiagnosticInfos", (sdkDiagnosticInfoCollection == null  ?  "" :
          string.Format(CultureInfo.CurrentCulture, "Count = {0}", sdkDiagnosticInfoCollection.Count))))
       {
          // Diagnostic infos are checked against the request list in a separate scope. If the
          // response check above throws, this step does not run, and the exception goes on to the
          // caller.
          ClientBaseShim.ValidateDiagnosticInfos(sdkDiagnosticInfoCollection, sdkRequestList);
       }
    }

    /// <summary>
    /// Tests the whole 32-bit status code for exact equality with five fixed values, so a code that
    /// differs in any bit does not match. OnSdkPublishError uses the result to decide whether a
    /// publish error becomes the SessionException.
    /// </summary>
    internal static bool IsSessionTerminatingStatusCode(uint statusCode)
    {
        return false || (statusCode == 0x80260000) || (statusCode == 0x800E0000) || (statusCode == 0x80860000)
            || (statusCode == 0x80250000) || (statusCode == 0x80820000);
    }

    /// <summary>
    /// Calls securityTokenFunction once, here, and captures the token it returns. Each call of the
    /// returned delegate builds a new SDK UserIdentity around that same token, or uses the
    /// parameterless constructor when the token was null.
    /// </summary>
    [NotNull]
    private static Func<IUserIdentity> CreateSdkUserIdentityFunction([NotNull] Func<System.IdentityModel.Tokens.SecurityToken> securityTokenFunction)
    {
        System.IdentityModel.Tokens.SecurityToken securityToken = securityTokenFunction();
        if (securityToken is null)
        {
            return () => new Opc.Ua.UserIdentity();
        }
        else
        {
            return () => new Opc.Ua.UserIdentity(securityToken);
        }
    }

    /// <summary>
    /// Turns the toolkit flag set into the SDK mode set, one mode per set bit. For example,
    /// SecuritySign | SecuritySignAndEncrypt gives {Sign, SignAndEncrypt}. A zero input would give
    /// an empty set, but ResolveSdkEndpointDescripton rejects zero before calling this.
    /// </summary>
    [NotNull]
    private static HashSet<MessageSecurityMode> MakeSdkMessageSecurityModes(UAMessageSecurityModes messageSecurityModes)
    {
       var result = new HashSet<MessageSecurityMode>();
       if ((messageSecurityModes & UAMessageSecurityModes.SecurityNone) != 0)
       {
          result.AddNew(MessageSecurityMode.None);
       }
       if ((messageSecurityModes & UAMessageSecurityModes.SecuritySign) != 0)
       {
          result.AddNew(MessageSecurityMode.Sign);
       }
       if ((messageSecurityModes & UAMessageSecurityModes.SecuritySignAndEncrypt) != 0)
       {
          result.AddNew(MessageSecurityMode.SignAndEncrypt);
       }
       return result;
    }

    /// <summary>
    /// The counter is static, so numbering is shared by every session in the AppDomain.
    /// Interlocked.Increment gives each concurrent caller its own value; the first call returns 1,
    /// and after int.MaxValue the value wraps to int.MinValue.
    /// </summary>
    private static int NextConnectSequenceNumber()
    {
       return Interlocked.Increment(ref _lastConnectSequenceNumber);
    }

    /// <summary>
    /// Turns an SDK user token policy into a TokenInfoPolicy keyed by a token-type string.
    /// Anonymous maps to the empty string, user name and certificate map to fixed token-profile
    /// URIs, and an issued token maps to its IssuedTokenType or the empty string. Any other token
    /// type gives null, and CreateSdkUserIdentityFunction skips null entries.
    /// </summary>
    [CanBeNull]
    private static TokenInfoPolicy TokenInfoPolicyFromSdk([CanBeNull] UserTokenPolicy sdkUserTokenPolicy)
    {
        if (sdkUserTokenPolicy is null)
        {
            return null;
        }
        TokenInfoPolicy ret = null;
        switch (sdkUserTokenPolicy.TokenType)
        {
            case UserTokenType.Anonymous:
                ret = new TokenInfoPolicy("");
                break;
            case UserTokenType.UserName:
                ret = new TokenInfoPolicy("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0");
                break;
            case UserTokenType.Certificate:
                ret = new TokenInfoPolicy("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0");
                break;
            case UserTokenType.IssuedToken:
                ret = new TokenInfoPolicy(sdkUserTokenPolicy.IssuedTokenType  ??  "");
                break;
        }
        // Reached with null only when the switch matched no case, so unsupported token types
        // produce no policy.
        if (ret is null)
        {
            return null;
        }

        // Issuer ID
        ret.ServicePrincipalName = sdkUserTokenPolicy.IssuerEndpointUrl  ??  "";
        // The issuer endpoint URL becomes the service principal name, with null stored as the
        // empty string, so the selection policy never sees a null there.
        return ret;
    }

    #endregion

    #region Public properties

    /// <summary>
    /// The client engine the session works with.
    /// </summary>
    [CanBeNull]
    public UAClientEngine ClientEngine
    {
        get
        {
            return _clientEngine;
        }
        private set
        {
            // Only a change of reference calls OnClientEngineChange. Setting the same engine again
            // does nothing. The setter is private and is reached from OnEngineChange.
            UAClientEngine oldValue = _clientEngine;
            _clientEngine = value;
            if (!ReferenceEquals(_clientEngine, oldValue))
            {
                OnClientEngineChange(oldValue);
            }
        }
    }

    /// <summary>
    /// Sequence number of the last connect attempt.
    /// </summary>
    public int ConnectSequenceNumber { get; private set; }

    /// <summary>
    /// The exception that describes the current failure of the session, or <see langword="null"/>.
    /// </summary>
    [CanBeNull]
    public Exception SessionException
    {
        get
        {
            // Read without a lock. A caller that needs the value to match the session record must
            // hold Serialize itself.
            return _sessionState.Exception;
        }
        protected internal set
        {
            // Locks Serialize first and then _sessionState. OnSessionExceptionChange runs while
            // both are held and enters Serialize again, which Monitor allows on the owning thread.
            lock (Serialize)
            lock (_sessionState)
            {
                Exception oldValue = _sessionState.Exception;
                _sessionState.Exception = value;
                // Compares references, so assigning the same exception object again, or null when
                // the value is already null, notifies no one. A new exception object with the same
                // message still counts as a change.
                if (!ReferenceEquals(_sessionState.Exception, oldValue))
                {
                    OnSessionExceptionChange(oldValue);
                }
            }
        }
    }

    /// <summary>
    /// Parameters of the client session.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UAClientSessionParameters ClientSessionParameters
    {
        get
        {
            return _clientSessionParameters;
        }
        set
        {
            Contract.Requires(value != null);
            _clientSessionParameters = value;
        }
    }

    /// <summary>
    /// Diagnostic counters of the session.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public SymbolicCounters Counters { get; private set; }

    #endregion

    #region Public methods

    /// <summary>
    /// Disposes the instance.
    /// </summary>
    public void Dispose()
    {
        // Dispose(true) only sets the disposed flag. A second call returns at once because of that
        // flag.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Connects to the host in a way similar to an external call.
    /// </summary>
    [CanBeNull]
    public Exception ExternalConnect()
    {
       // With default reconnect timeout
       int millisecondsSessionConnectTimeout = ClientSessionParameters.SessionConnectTimeout;
       Exception exception;
       // The connector reports -1 when the connect wait has finished. Any other return value is
       // turned into engine error 2217, with the timeout and the returned value as arguments. Only
       // after -1 is the out exception passed back, and null there means the connect did not fail.
       int ret = ExternalConnect(millisecondsSessionConnectTimeout, out exception);
       if (ret != -1)
       {
          return UAClientEngineException.Create(2217, null, millisecondsSessionConnectTimeout, ret);
       }
       return exception;
    }

    /// <summary>
    /// Connects to the host in a way similar to an external call.
    /// </summary>
    /// <param name="millisecondsTimeout">The number of milliseconds to wait, or <see
    /// cref="System.Threading.Timeout.Infinite"/> (-1) to wait indefinitely.</param>
    /// <param name="exception">Exception that has caused the failure of the connect attempt, or <see langword="null"/>.</param>
    /// <returns>Value returned by the session connector.</returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
    public int ExternalConnect(int millisecondsTimeout, [CanBeNull] out Exception exception)
    {
       // Blocks for up to millisecondsTimeout; -1 waits without limit. The int result comes
       // straight from the session connector.
       return ConnectWait(millisecondsTimeout, out exception);
    }

    /// <summary>
    /// Disconnects from the host in a way similar to an external call.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Clears the <see cref="SessionException"/> property.
    /// </para>
    /// </remarks>
    // (DesignNote: We deliberately do not forward an Exception; because as long as the client is disconnected
    // and unconnectable, it does not really matter if it is for internal or external reason.)
    public void ExternalDisconnect()
    {
       // Waits without limit for the connector to finish disconnecting. Clearing SessionException
       // afterwards notifies every subscription when the old value was not null, so the
       // subscriptions stop reporting the earlier failure.
       DisconnectWait(System.Threading.Timeout.Infinite);
       SessionException = null;
    }

    /// <summary>
    ///  Returns the first matching subscription, or <see langword="null"/> if not found.
    /// </summary>
    /// <param name="predicate">Predicate to match.</param>
    /// <exception cref="System.ArgumentNullException">
    ///   <para><paramref name="predicate"/> is <see langword="null"/>.</para>
    /// </exception>
    /// <returns>The subscription found, or <see langword="null"/> if no subscription was found.</returns>
    // Note: This is a replacement which only differs in return type.
    [CanBeNull, SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
    public new UAClientSubscription FindSubscription([NotNull] Func<UAClientSubscription, bool> predicate)
    {
       // Casts each base subscription before the caller's predicate sees it. Every subscription in
       // the set must therefore be a UAClientSubscription, or the cast throws. A null result casts
       // to null.
       Contract.Requires<ArgumentNullException>(predicate != null, "predicate");
       return (UAClientSubscription) base.FindSubscription(subscription => predicate((UAClientSubscription) subscription));
    }

    /// <summary>
    /// Forces the next retrial (either reconnect or change call state) to happen as soon as possible.
    /// </summary>
    public void ForceRetrial()
    {
        // Uses the lockTaken form of Monitor.Enter, so the finally block releases Serialize only
        // when it was actually taken, even if Enter itself is interrupted.
        bool lockTaken = false;
        object unspecifiedLockedObject = Serialize;
        try
        {
            Monitor.Enter(unspecifiedLockedObject, ref lockTaken);
            // Resets the retry timing of the session state first, then of each subscription, all
            // while Serialize is held so the subscription set cannot change during the loop.
            InternalForceRetrial();
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(unspecifiedLockedObject);
            }
        }
    }

    #endregion

    #region Protected properties

    /// <summary>
    /// Gets the set of subscriptions associated with the client.
    /// </summary>
    [NotNull, ItemNotNull]
    protected internal IEnumerable<UAClientSubscription> ClientSubscriptionSet
    {
        get
        {
            // A lazy Cast over SubscriptionSet: a new enumeration runs each time the property is
            // read, and the casts happen during that enumeration. Callers in this class enumerate
            // it while holding Serialize.
            return SubscriptionSet.Cast<UAClientSubscription>();
        }
    }

    /// <summary>
    /// Describes the working engine for the duration of the session.
    /// </summary>
    [CanBeNull]
    protected UAClientEngine InternalClientEngine { get; private set; }

    #endregion

    #region Protected methods from UASession

    /// <summary>
    /// Post-processes an addition of a subscription to the session.
    /// Does nothing by default; derived classes can override the behavior.
    /// Called within session lock.
    /// </summary>
    /// <param name="subscription">Subscription that was added.</param>
    /// <exception cref="System.ArgumentNullException">
    ///   <para><paramref name="subscription"/> is <see langword="null"/>.</para>
    /// </exception>
    [SecuritySafeCritical]
    protected override void AfterSubscriptionAdded([NotNull] UASubscription subscription)
    {
       // Runs inside the session lock after the base class has recorded the subscription, so the
       // subscription is already in the set when it is connected or notified.
       Contract.Requires<ArgumentNullException>(subscription != null, "subscription");

       // Inheritance from UASession class
       base.AfterSubscriptionAdded(subscription);

       // A non-null session record means the session counts as connected, so a subscription added
       // then is connected at once. Subscriptions added while disconnected are connected later by
       // ConnectSubscriptions.
       var clientSubscription = (UAClientSubscription) subscription;
       // If the session is (or should be) connected
       if (GetSessionRecord() != null)
       {
          // Connect a newly added subscription
          clientSubscription.Connect();
       }
       // Otherwise: if there is a session exception
       else if (SessionException != null)
       {
          // Invoke retry logic so that the subscriptions pass on the session exception
          // before it gets cleaned up when the session is connected again.
          clientSubscription.SessionExceptionChanged(this, null);
       }
    }

    /// <summary>
    /// Pre-processes a removal of a subscription from the session.
    /// Does nothing by default; derived classes can override the behavior.
    /// Called within session lock.
    /// </summary>
    /// <param name="subscription">Subscription that is going to be removed.</param>
    /// <exception cref="System.ArgumentNullException">
    ///   <para><paramref name="subscription"/> is <see langword="null"/>.</para>
    /// </exception>
    [SecuritySafeCritical]
    protected override void BeforeSubscriptionRemoved([NotNull] UASubscription subscription)
    {
       // Disconnects the subscription while it is still in the set, then lets the base class
       // remove it. When the session has no record, the subscription is removed without a
       // disconnect call.
       Contract.Requires<ArgumentNullException>(subscription != null, "subscription");

       var clientSubscription = (UAClientSubscription) subscription;

       // If the session is (or should be) connected
       if (GetSessionRecord() != null)
       {
          // Disconnect the subscription
          clientSubscription.ExternalDisconnect();
       }
       // The base removal comes last so that the disconnect above still runs against a registered
       // subscription.
       base.BeforeSubscriptionRemoved(subscription);
    }

    /// <summary>
    /// Check overall possibility to connect. This check is within a lock.
    /// </summary>
    /// <returns>If not <see langword="null"/>: the error.</returns>
    [CanBeNull]
    protected Exception CheckConnect()
    {
       // Must run under Serialize. ExternalConnectAndLock calls it there to catch a disconnect
       // that happened after ExternalConnect returned.
       UASessionRecord sessionRecord = GetSessionRecord();
       if (sessionRecord == null)
       {
          // Engine error 2307 is returned rather than thrown, so callers test for null.
          return UAClientEngineException.Create(2307);
       }
       return null;
    }

    /// <summary>
    /// Creates and returns the client session parameters object.
    /// </summary>
    [NotNull]
    protected virtual UAClientSessionParameters CreateClientSessionParameters()
    {
       // Overridable; it runs from the constructor, before any derived constructor body.
       return UAClientSessionParameters.Default;
    }

    /// <summary>
    /// Creates and returns the session state object.
    /// </summary>
    [NotNull]
    protected virtual UAClientSessionState CreateClientSessionState()
    {
       // The state object is given this session and is created once, during construction.
       return new UAClientSessionState(this);
    }

    /// <summary>
    /// Disposes resources used by the object.
    /// </summary>
    /// <param name="disposing">Whether disposing explicitly.</param>
    protected virtual void Dispose(bool disposing)
    {
       // The flag makes repeated Dispose calls harmless. No session or subscription is closed
       // here; disconnecting is done by Disconnect and ExternalDisconnect.
       if (_disposed)
       {
          return;
       }
       _disposed = true;
    }

    /// <summary>
    /// Connect to the host, within the content of an external call.
    /// The method locks the session if successfull connect.
    /// </summary>
    /// <param name="exception">Exception that has caused the failure of the connect attempt, or <see langword="null"/>.</param>
    /// <returns>If not <see langword="null"/>: object locking the session.
    /// The locking object should be kept locked only for the length of the call.</returns>
    [CanBeNull, SuppressMessage("Microsoft.Reliability", "CA2000"), SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
    protected MonitorLock ExternalConnectAndLock([CanBeNull] out Exception exception)
    {
        // Holds whatever was passed to Monitor.Enter, so the finally block exits the same object
        // it entered.
        object unspecifiedLockedObject = null;
        // Connects without holding Serialize, because the connector wait can block. A connect
        // failure is returned and no lock is created.
        Exception tempException = ExternalConnect();
        if (tempException != null)
        {
            exception = tempException;
            return null;
        }
        bool lockTaken = false;
        try
        {
            // The record check and the creation of the MonitorLock both happen while this method
            // holds Serialize. The finally block then releases this method's own hold, and the
            // returned MonitorLock is what the caller keeps for the length of the call.
            Monitor.Enter(unspecifiedLockedObject = Serialize, ref lockTaken);
            // A disconnect between ExternalConnect and this point shows up here as error 2307, and
            // null is returned instead of a lock.
            exception = CheckConnect();
            if (exception != null)
            {
                return null;
            }
            return new MonitorLock(Serialize);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(unspecifiedLockedObject);
            }
        }
    }

    /// <summary>
    /// Create a default request header for SDK requests.
    /// </summary>
    /// <returns>The request header.</returns>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [CanBeNull]
    protected RequestHeader MakeSdkRequestHeader()
    {
       // Just a place holder
       return null;
    }

    /// <summary>
    /// Performs a post-processing of session connect, within the session lock.
    /// </summary>
    protected virtual void OnConnected()
    {
       // InternalConnect sets InternalClientEngine before calling this, so the engine notified is
       // the one captured for this connection, even if ClientEngine changes later.
       Contract.Requires<InvalidOperationException>(InternalClientEngine != null,
          Resource1.UAClientSessionBase_OnConnected_InternalClientEngineNull);
       InternalClientEngine.SessionConnected(this);
    }

    /// <summary>
    /// Called when the client engine property changes.
    /// </summary>
    protected virtual void OnClientEngineChange([CanBeNull] UAClientEngine oldValue)
    {
    }

    /// <summary>
    /// Performs a post-processing of session disconnect, within the session lock.
    /// </summary>
    protected virtual void OnDisconnected()
    {
       // InternalDisconnect calls this before clearing InternalClientEngine. Reversing that order
       // would break the contract check.
       Contract.Requires<InvalidOperationException>(InternalClientEngine != null,
          Resource1.UAClientSessionBase_OnDisconnected_InternalClientEngineNull);
       InternalClientEngine.SessionDisconnected(this);
    }

    /// <summary>
    /// Called when endpoint is not in the list of endpoints
    /// specified by a server in its certificate.
    /// </summary>
    /// <param name="endpointDescription">Description of the endpoint.</param>
    protected virtual void OnEndpointDomainCheckError([NotNull] EndpointDescription endpointDescription)
    {
        // Handed to ToolkitSession.Create as the callback for a domain mismatch between the
        // endpoint and the server certificate.
        Contract.Requires<ArgumentNullException>(endpointDescription != null, "endpointDescription");
        // True only when prompting is allowed, the process is interactive, and the user answers
        // Yes. In that case the mismatch is accepted and nothing more is done.
        bool allow = FallbackAllowEndpointDomain(endpointDescription);
        if (allow)
        {
            return;
        }
        // When the fallback does not allow the mismatch, the endpoint description is passed on to
        // SessionShim.DomainCheckError.
        SessionShim.DomainCheckError(endpointDescription);
    }

    /// <summary>
    /// Gets called after the Engine property has changed.
    /// </summary>
    /// <param name="oldValue">The old value of the property.</param>
    [SecuritySafeCritical]
    protected override void OnEngineChange([CanBeNull] UAEngine oldValue)
    {
       // Lets the base class handle the change first, then mirrors Engine into ClientEngine. The
       // cast requires the engine to be a UAClientEngine or null.
       base.OnEngineChange(oldValue);
       ClientEngine = (UAClientEngine) Engine;
    }

    /// <summary>
    /// Performs a post-processing on session exception change, within the session lock.
    /// </summary>
    /// <param name="oldValue">Old value of the property.</param>
    protected virtual void OnSessionExceptionChange([CanBeNull] Exception oldValue)
    {
       // The SessionException setter already holds Serialize when it calls this, so this Enter
       // re-enters the lock on the same thread. If it is called directly, it takes the lock
       // itself.
       bool lockTaken = false;
       object unspecifiedLockedObject = Serialize;
       try
       {
          Monitor.Enter(unspecifiedLockedObject, ref lockTaken);
          // Call SessionExceptionChanged for all subscriptions
          foreach (UAClientSubscription clientSubscription in ClientSubscriptionSet)
          {
             // Each subscription receives this session and the old value and reads the new value
             // itself. The loop runs under Serialize, so the set cannot change while it runs.
             clientSubscription.SessionExceptionChanged(this, oldValue);
          }
       }
       finally
       {
          if (lockTaken)
          {
             Monitor.Exit(unspecifiedLockedObject);
          }
       }
    }

    /// <summary>
    /// Open an SDK session.
    /// </summary>
    /// <param name="sdkApplicationConfiguration"></param>
    /// <param name="sessionRecord"></param>
    /// <returns></returns>
    [CanBeNull, SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    protected virtual Exception OpenSdkSession([NotNull] ApplicationConfiguration sdkApplicationConfiguration, [CanBeNull] out UASessionRecord sessionRecord)
    {
        // Requires a configuration and a client engine. On every early return sessionRecord stays
        // null, and the Exception return value tells the caller why.
        Contract.Requires<ArgumentNullException>(sdkApplicationConfiguration != null, "sdkApplicationConfiguration");
        Contract.Requires<InvalidOperationException>(ClientEngine != null, Resource1.UAClientSessionBase_OpenSdkSession_ClientEngine_Null);
        // Initialize the out parameter
        sessionRecord = null;
        // Gets the endpoint description collection from the configuration using the desired discovery URL
        Exception exception = ResolveSdkEndpointDescripton(sdkApplicationConfiguration, out EndpointDescriptionCollection sdkEndpointDescriptionCollection,
            out EndpointDescription sdkEndpointDescription);
        // Endpoint resolution may have run discovery, and its collection is kept for the
        // server-endpoint comparison in CheckSdkSession. A resolution error ends the attempt
        // before any SDK object is built.
        if (exception != null)
        {
            return exception;
        }
        // Create a new endpoint configuration from the configuration object
        EndpointConfiguration? sdkEndpointConfiguration = null;
        // PerformSdkAction runs the lambda and hands back a failure as an Exception instead of
        // throwing. The lambda writes its result into the captured nullable local.
        exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "EndpointConfiguration.Create",
            () => sdkEndpointConfiguration = EndpointConfiguration.Create(sdkApplicationConfiguration));
        // Create the configured endpoint collection
        ConfiguredEndpointCollection sdkConfiguredEndpointCollection = CreateSdkConfiguredEndpointCollection();
        // Create the configured endpoint based on the description and the configuration
        ConfiguredEndpoint? sdkConfiguredEndpoint = null;
        // The configured endpoint joins the resolved description, the endpoint configuration and
        // the collection from CreateSdkConfiguredEndpointCollection, which is null.
        exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ConfiguredEndpoint",
            () => sdkConfiguredEndpoint = new ConfiguredEndpoint(sdkConfiguredEndpointCollection, sdkEndpointDescription, sdkEndpointConfiguration));

        // From here on, parameter values come from this.ClientSessionParameters; not from this.EndpointDescriptor
        bool updateBeforeConnect = ClientSessionParameters.UpdateEndpointBeforeConnect;
        // Passed to Session.Create along with OnEndpointDomainCheckError, which is used when the
        // domain check fails.
        bool checkDomain = ClientSessionParameters.CheckEndpointDomain;

        // Session name
        string sessionName = MakeSessionName();
        // Requested session timeout
        uint requestedSessionTimeout = (uint) ClientSessionParameters.SessionTimeout;
        // User identity (an identity can be supplied once only due to the security aspect of the interface)
        // Create a function for the user identity
        Func<IUserIdentity> sdkUserIdentityFunction = CreateSdkUserIdentityFunction(sdkEndpointDescription);
        // Calls the identity function once now, to get the identity for Session.Create. The same
        // function is kept in the session record so that OnSdkRenewUserIdentity can build fresh
        // identities later.
        exception = UASessionRecord.MakeSdkUserIdentity(sdkUserIdentityFunction, out IUserIdentity? sdkUserIdentity);
        if (exception != null)
        {
            return exception;
        }
        // Preferred locales
        IList<string> preferredLocales = CreatePreferredLocales();

        // Only logs, it never rejects. For example, a SessionTimeout of 3000 is logged as
        // unusually short and is still requested. The uint cast earlier turns a negative int into
        // a large value; -1 becomes 4294967295.
        CheckSdkRequestedSessionTimeout(requestedSessionTimeout);

        ToolkitSession? sdkSession = null;
        // The two diagnostics lambdas record the request details and the resulting session. The
        // last lambda does the creation and stores the new session in the captured local.
        exception = UAEngineBase.PerformSdkAction(UASdkCallType.Target, "Session.Create",
            diagnostics =>
            {
                diagnostics.Details = "endpoint: \"" + sdkConfiguredEndpoint +
                    "\", updateBeforeConnect: " + updateBeforeConnect +
                    ", checkDomain: " + checkDomain +
                    ", sessionName: \"" + sessionName + "\"" +
                    ", millisecondsSessionTimeout: " + requestedSessionTimeout +
                    ", identity: " + sdkUserIdentity +
                    ", preferredLocales: " + preferredLocales;
            },
            diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", sdkSession),
            () =>
            {
                // Passes this session to the SDK factory together with the domain-check callback,
                // so SDK events can be routed back to this instance.
                sdkSession = ToolkitSession.Create(sdkApplicationConfiguration, sdkConfiguredEndpoint, updateBeforeConnect, checkDomain,
                    sessionName, requestedSessionTimeout, sdkUserIdentity, preferredLocales, OnEndpointDomainCheckError, this);
            }
        );

        // A creation failure returns without a session to close, because the local was never
        // assigned.
        if (exception != null)
        {
            return exception;
        }

        // ReSharper disable PossibleNullReferenceException
        try
        {
            // Each check either only logs or throws a UAClientEngineException, depending on the
            // session parameters. The first throw stops the remaining checks.
            CheckSdkSession(sdkSession, sdkApplicationConfiguration, sdkEndpointDescriptionCollection, sdkConfiguredEndpoint,
                updateBeforeConnect, sessionName, requestedSessionTimeout, sdkUserIdentity, preferredLocales);
        }
        catch (UAClientEngineException clientEngineException)
        {
            // Closes and disposes the SDK session that was just created, so a rejected server does
            // not keep an open session. Only UAClientEngineException is caught here.
            CloseSdkSession(sdkSession);
            return clientEngineException;
        }
        // ReSharper restore PossibleNullReferenceException

        // Everything went well - create and remember the session record
        sessionRecord = new UASessionRecord(sdkSession, sdkUserIdentityFunction);
        // The record ties the accepted SDK session to its identity function. Nothing is stored on
        // the instance here; InternalConnect does that through SetSessionRecord.
        return null;
    }

    /// <summary>
    /// Resolve the endpoint description within a previously created SDK application configuration.
    /// </summary>
    /// <param name="sdkApplicationConfiguration"></param>
    /// <param name="sdkEndpointDescriptionCollection"></param>
    /// <param name="sdkEndpointDescription"></param>
    /// <returns></returns>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Descripton")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
    [CanBeNull]
    protected virtual Exception ResolveSdkEndpointDescripton([NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        [CanBeNull] out EndpointDescriptionCollection sdkEndpointDescriptionCollection, [CanBeNull] out EndpointDescription sdkEndpointDescription)
    {
        // By default the descriptor's own endpoint is used, with no collection. The collection
        // stays null unless best-endpoint selection runs, and a null collection later makes
        // CheckSdkServerEndpoints skip its comparison.
        Contract.Requires<ArgumentNullException>(sdkApplicationConfiguration != null, "sdkApplicationConfiguration");
        sdkEndpointDescriptionCollection = null;
        sdkEndpointDescription = EndpointDescriptor.ToSdkEndpointDescription();
        if (ClientSessionParameters.SelectBestEndpoint)
        {
            var allowedMessageSecurityModes = ClientSessionParameters.EndpointSelectionPolicy.AllowedMessageSecurityModes;
            // With no allowed security mode no endpoint can qualify, so error 2218 is returned
            // before any discovery is attempted, and the description is cleared.
            if (allowedMessageSecurityModes == 0)
            {
                sdkEndpointDescription = null;
                return UAClientEngineException.Create(2218);
            }
            // The descriptor URL serves as the discovery URL. Security modes, zero-level
            // allowance, preference, same-site enforcement, description checks and timeout all
            // come from the session parameters.
            HashSet<MessageSecurityMode> sdkMessageSecurityModes = MakeSdkMessageSecurityModes(allowedMessageSecurityModes);
            string discoveryUrl = EndpointDescriptor.UrlString;
            var endpointDescriptionChecks = ClientSessionParameters.EndpointDescriptionChecks.ToolkitEndpointDescriptionChecks;
            ClientUtils.SelectEndpointResult sdkSelectEndpointResult = ClientUtils.SelectEndpoint(discoveryUrl,
                sdkApplicationConfiguration, endpointDescriptionChecks, sdkMessageSecurityModes,
                ClientSessionParameters.EndpointSelectionPolicy.AllowZeroSecurityLevel, ClientSessionParameters.EndpointSelectionPolicy.MessageSecurityPreference,
                ClientSessionParameters.EndpointSelectionPolicy.EnforceSameSite, ClientSessionParameters.EndpointSelectionTimeout);
            // A discovery or selection failure clears the default description so the caller cannot
            // go on with it.
            if (sdkSelectEndpointResult.Exception != null)
            {
                sdkEndpointDescription = null;
                return sdkSelectEndpointResult.Exception;
            }
            sdkEndpointDescriptionCollection = sdkSelectEndpointResult.SdkEndpointDescriptionCollection;
            sdkEndpointDescription = sdkSelectEndpointResult.SdkEndpointDescription;
            // Discovery worked but no candidate qualified. Error 2203 reports how many endpoints
            // were offered and the selector's report, and the collection is cleared.
            if (sdkEndpointDescription is null)
            {
                int count = sdkEndpointDescriptionCollection.Count;
                sdkEndpointDescriptionCollection = null;
                return UAClientEngineException.Create(2203, null, count, sdkSelectEndpointResult.Report);
            }
            // Log it
            UAEngineEventSource.Log.SessionEndpointSelected(ConnectSequenceNumber, discoveryUrl, sdkEndpointDescription.EndpointUrl  ??  "??",
                sdkEndpointDescription.SecurityMode.ToString(), sdkEndpointDescription.SecurityPolicyUri  ??  "??", sdkEndpointDescription.TransportProfileUri  ??  "??");
        }
        return null;
    }

    /// <summary>
    /// Sets up an SDK client session object within the session record.
    /// </summary>
    /// <param name="sessionRecord">Session record where the session should be created.</param>
    /// <exception cref="System.ArgumentNullException">
    ///   <para><paramref name="sessionRecord"/> is <see langword="null"/>.</para>
    /// </exception>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected virtual void SetupSdkSession([NotNull] UASessionRecord sessionRecord)
    {
       // Runs only on a session that passed every check, just before the record is published by
       // InternalConnect.
       Contract.Requires<ArgumentNullException>(sessionRecord != null, "sessionRecord");
       // Shortcut to SDK session
       ToolkitSession sdkSession = sessionRecord.SdkSession;
       // Casts the toolkit mask value straight to the SDK enumeration, so the two must share bit
       // meanings.
       sdkSession.ReturnDiagnostics = (DiagnosticsMasks)ClientSessionParameters.DiagnosticsMasks;

       // Hook up events.
       sdkSession.PublishError += Session_PublishError;
       // The flag records that RenewUserIdentity is hooked, so DestroySdkSession knows to unhook
       // it and reset the flag.
       _renewUserIdentity = true;
       if (_renewUserIdentity)
       {
          sdkSession.RenewUserIdentity += Session_RenewUserIdentity;
       }
       // A separate interval applies while a debugger is attached. For example, with
       // KeepAliveInterval 5000 and KeepAliveIntervalDebug 0, keep-alive monitoring runs only when
       // no debugger is attached.
       int millisecondsKeepAliveInterval = Debugger.IsAttached  ?
          ClientSessionParameters.KeepAliveIntervalDebug : ClientSessionParameters.KeepAliveInterval;
       // Zero or negative turns monitoring off: no KeepAlive handler is hooked and the SDK
       // interval is left as it is.
       _monitorKeepAlive = (millisecondsKeepAliveInterval > 0);
       if (_monitorKeepAlive)
       {
          // Clears entries and resets the region before hooking the new session, so nothing queued
          // for an earlier SDK session is drained against this one.
          _sdkKeepAliveQueue.Clear();
          _sdkKeepAliveRegion.Reset();
          sdkSession.KeepAliveInterval = millisecondsKeepAliveInterval;
          sdkSession.KeepAlive += Session_KeepAlive;
       }
    }
    #endregion

    #region Internal methods

    /// <summary>
    /// Starts the reconnector asynchronously.
    /// </summary>
    [NotNull]
    internal System.IAsyncResult BeginReconnector(int millisecondsTimeout,
        [CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
    {
        // Runs Reconnector through the delegate's BeginInvoke and returns its IAsyncResult, so the
        // caller does not block on the lock wait.
        return new Action<int>(Reconnector).BeginInvoke(millisecondsTimeout, userCallback, stateObject);
    }

    /// <summary>
    /// Connects the session, unless it is already connected.
    /// </summary>
    /// <returns>If not <see langword="null"/>: the error.</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [CanBeNull]
    internal Exception Connect()
    {
        // Holding Serialize for the whole attempt means concurrent Connect calls run one at a
        // time, and only the first one creates a session; the rest return null at the record
        // check.
        lock (Serialize)
        {
            if (GetSessionRecord() != null)
            {
                return null;
            }

            // Taken before InternalConnect, so the log events, the endpoint-selection log and the
            // session name built by MakeSessionName all carry the same number.
            ConnectSequenceNumber = NextConnectSequenceNumber();
            UAEngineEventSource.Log.SessionConnecting(ConnectSequenceNumber, EndpointDescriptor.UrlString);
            Exception exception = InternalConnect();
            if (exception == null)
            {
                UASessionRecord sessionRecord = GetSessionRecord();
                // The SDK session ID may be null; it is logged as the empty string in that case.
                NodeId sdkSessionId = sessionRecord.SdkSession.SessionId;
                UAEngineEventSource.Log.SessionConnectSuccess(ConnectSequenceNumber, EndpointDescriptor.UrlString,
                    sdkSessionId == null ? "" : sdkSessionId.ToString());
            }
            else
            {
                // Failures are logged with the exception message only; the exception itself goes
                // back to the caller.
                UAEngineEventSource.Log.SessionConnectFailure(ConnectSequenceNumber, EndpointDescriptor.UrlString, exception.Message);
            }
            return exception;
        }
    }

    /// <summary>
    /// Disconnects the session, if it is connected.
    /// </summary>
    internal void Disconnect()
    {
        // Does nothing when already disconnected. Otherwise it logs around
        // InternalDisconnect(true), which also closes the SDK session, all under Serialize.
        lock (Serialize)
        {
            if (GetSessionRecord() == null)
            {
                return;
            }

            UAEngineEventSource.Log.SessionDisconnecting(ConnectSequenceNumber, EndpointDescriptor.UrlString);
            InternalDisconnect(true);
            UAEngineEventSource.Log.SessionDisconnected(ConnectSequenceNumber, EndpointDescriptor.UrlString);
        }
    }

    /// <summary>
    /// Called when the engine exception of the client engine has changed.
    /// </summary>
    internal virtual void EngineExceptionChanged([NotNull] UAClientEngineBase clientEngineBase, [CanBeNull] Exception oldValue)
    {
        // Only a non-null engine exception is copied into SessionException. When the engine
        // exception clears, SessionException keeps its value until something else resets it, for
        // example ExternalDisconnect.
        Exception engineException = clientEngineBase.EngineException;
        if (engineException != null)
        {
            SessionException = engineException;
        }
    }

    internal void InternalDisconnect(bool affectSdkEngine)
    {
        // The record is taken before it is cleared, so the SDK session can still be closed below.
        UASessionRecord sessionRecord = GetSessionRecord();
        // Cleared before the subscriptions are disconnected, so code that checks GetSessionRecord
        // during those calls already sees the session as disconnected.
        SetSessionRecord(null);

        foreach (UAClientSubscription clientSubscription in ClientSubscriptionSet)
        {
            clientSubscription.DisconnectWait(false);
        }

        // With affectSdkEngine false, the SDK session is neither unhooked nor closed; only this
        // object's state and its subscriptions are reset.
        if (affectSdkEngine)
        {
            DestroySdkSession(sessionRecord);
        }

        // OnDisconnected needs InternalClientEngine, so the engine is cleared only after it has
        // been notified.
        OnDisconnected();
        InternalClientEngine = null;
    }

    internal void Reconnector(int millisecondsTimeout)
    {
        bool lockTaken = false;
        try
        {
            // Gives up quietly when Serialize is not free within the timeout. For example, a
            // timeout of 0 runs the pass only if no other thread holds the lock at that moment.
            Monitor.TryEnter(Serialize, millisecondsTimeout, ref lockTaken);
            if (!lockTaken)
            {
                return;
            }

            foreach (UAClientSubscription clientSubscription in ClientSubscriptionSet)
            {
                // Subscriptions get their own pass first, each with a zero timeout, because this
                // thread already holds Serialize.
                clientSubscription.Reconnector(0);
            }

            // A reconnect is requested only when the session state says it is due now, and it is
            // requested with a zero wait.
            if (_sessionState.NeedsReconnectNow())
            {
                _sessionConnector.ReconnectRequest(0);
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(Serialize);
            }
        }
    }

    /// <summary>
    /// Accepts in three stages: any certificate when the policy says so; then an exact match of the
    /// endpoint URL string in the trusted list; then, only when user acceptance is allowed and the
    /// process is interactive, a Yes/No prompt. Short-circuit evaluation means no prompt is shown
    /// if either earlier condition is false.
    /// </summary>
    internal bool SdkFallbackAcceptCertificate([NotNull] ServiceResult sdkError, [NotNull] System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
    {
        UACertificateAcceptancePolicy certificateAcceptancePolicy = ClientSessionParameters.CertificateAcceptancePolicy;
        if (certificateAcceptancePolicy.AcceptAnyCertificate)
        {
            return true;
        }
        if (certificateAcceptancePolicy.TrustedEndpointUrlStrings.Contains(EndpointDescriptor.UrlString))
        {
            return true;
        }
        return certificateAcceptancePolicy.AllowUserAcceptCertificate && Environment.UserInteractive && SdkUserAcceptCertificate(sdkError, certificate);
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
    internal void SubscriptionPublishingStoppedChanged([NotNull] UAClientSubscriptionBase clientSubscription, bool oldValue)
    {
        // Only a change into the stopped state is of interest; a subscription that resumes
        // publishing leaves SessionException alone.
        if (!clientSubscription.PublishingStopped)
        {
            return;
        }

        bool allStopped;
        int count;
        lock (Serialize)
        {
            count = SubscriptionSet.Count;
            // An empty set never counts as all stopped. For example, three subscriptions that are
            // all stopped give error 2216 with count 3, while two stopped out of three give
            // nothing.
            allStopped = (count != 0) && ClientSubscriptionSet.All(subscription => subscription.PublishingStopped);
        }

        if (allStopped)
        {
            Exception exception = UAClientEngineException.Create(2216, null, count);
            // Set outside the Serialize block above; the setter takes Serialize and the state lock
            // itself.
            SessionException = exception;
        }
    }

    #endregion

    #region Protected internal methods

    protected internal void DisconnectWait(int millisecondsTimeout)
    {
        // Blocks for up to millisecondsTimeout while the connector performs the disconnect; -1
        // waits without limit.
        _sessionConnector.DisconnectWait(millisecondsTimeout);
    }

    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    protected internal UASessionRecord GetSessionRecord()
    {
        // Null means disconnected. Reads are not locked, so callers that act on the result hold
        // Serialize, as Connect, Disconnect and ConsumeSdkKeepAliveQueue do.
        return _sessionRecord;
    }

    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected internal virtual void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem, [CanBeNull] Exception exception,
        [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
    {
        // Either an exception is given, or both attribute data and a warnings list are given. For
        // example, a null exception with null warnings fails the contract.
        Contract.Requires<ArgumentNullException>(clientMonitoredItem != null, "clientMonitoredItem");
        Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)),
            "Incorrect combination of argument nullness.");

        UAClientEngine clientEngine = ClientEngine;
        // With no engine attached, the notification is dropped without error.
        if (clientEngine == null)
        {
            return;
        }
        clientEngine.OnMonitoredItemNotification(clientMonitoredItem, exception, attributeData, warnings);
    }

    #endregion

    /// <summary>
    /// Capacity of the keep-alive queue. When LossyEnqueue reports an overflow, the loss is
    /// counted, and it is logged only the first time per connection.
    /// </summary>
    private const int KeepAliveQueueLimit = 100;
    /// <summary>
    /// Static, so ConnectSequenceNumber is unique across all sessions in the AppDomain.
    /// </summary>
    private static int _lastConnectSequenceNumber;
    [DebuggerBrowsable(DebuggerBrowsableState.Never), CanBeNull]
    private UAClientEngine _clientEngine;
    private bool _disposed;
    /// <summary>
    /// Records whether the KeepAlive handler is hooked, so DestroySdkSession removes only handlers
    /// that were added.
    /// </summary>
    private bool _monitorKeepAlive;
    private bool _renewUserIdentity;
    [NotNull]
    private readonly ThreadSafeQueue<UAKeepAliveEntry> _sdkKeepAliveQueue;
    [NotNull]
    private readonly InterlockedExecutionRegion _sdkKeepAliveRegion;
    /// <summary>
    /// The only connection state; SetSessionRecord is its only writer, and InternalConnect and
    /// InternalDisconnect are the callers that set and clear it.
    /// </summary>
    [CanBeNull]
    private UASessionRecord _sessionRecord;
    /// <summary>
    /// Drives the connect and disconnect waits and accepts the reconnect requests made from
    /// Reconnector.
    /// </summary>
    [NotNull]
    private readonly UAClientSessionConnector _sessionConnector;
    /// <summary>
    /// Holds SessionException. It is locked after Serialize in the SessionException setter.
    /// </summary>
    [NotNull]
    private readonly UAClientSessionState _sessionState;
    private UAClientSessionParameters _clientSessionParameters;

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool IsOffendingSdkAuthenticationToken([NotNull] UAClientSessionInfo sessionInfo, [CanBeNull] NodeId sdkDisallowedAuthenticationToken)
    {
        // Compares with == against the new session's token, so a null token matches another
        // connected session whose token is also null.
        return sessionInfo.SdkAuthenticationToken == sdkDisallowedAuthenticationToken;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool IsOffendingSdkSessionId([NotNull] UAClientSessionInfo sessionInfo, [NotNull] NodeId sdkDisallowedSessionId)
    {
        // The value comparison used by CheckSdkSessionId, applied to sessions on the same endpoint
        // descriptor.
        return sessionInfo.SdkSessionId == sdkDisallowedSessionId;
    }

    private static bool IsOffendingSession([NotNull] UAClientSessionInfo sessionInfo, [CanBeNull] byte[] disallowedServerNonce)
    {
        // Two null nonces count as a match, a null against a non-null does not, and otherwise the
        // bytes are compared in order. For example, {1,2} matches {1,2} but not {2,1}.
        byte[]? serverNonce = sessionInfo.ServerNonceFromCreateSession;
        if (disallowedServerNonce is null)
        {
            return serverNonce is null;
        }
        else if (serverNonce is null)
        {
            return false;
        }
        else
        {
            return serverNonce.SequenceEqual(disallowedServerNonce);
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool MatchSdkServerEndpoint([CanBeNull] EndpointDescription first, [CanBeNull] EndpointDescription second)
    {
        // Two null descriptions match, and a single null does not match.
        if (first is null || second is null)
        {
            return object.ReferenceEquals(first, second);
        }
        // Compares URL, security mode, policy URI, user token policies, transport profile and
        // security level. The server certificate and server description are not part of the
        // comparison.
        return first.EndpointUrl == second.EndpointUrl && first.SecurityMode == second.SecurityMode &&
            first.SecurityPolicyUri == second.SecurityPolicyUri && MatchSdkUserTokenPolicyCollection(first.UserIdentityTokens, second.UserIdentityTokens) &&
            first.TransportProfileUri == second.TransportProfileUri && first.SecurityLevel == second.SecurityLevel;
    }

    private static bool MatchSdkServerEndpointCollection([CanBeNull] IList<EndpointDescription> first, [CanBeNull] IList<EndpointDescription> second)
    {
        if (first is null || second is null)
        {
            return object.ReferenceEquals(first, second);
        }
        // Order-sensitive: the same endpoints in a different order fail the index-by-index
        // comparison. A difference in length fails before any element is compared.
        var firstCount = first.Count;
        var secondCount = second.Count;
        if (secondCount != firstCount)
        {
            return false;
        }
        for (var index = 0; index < firstCount; index++)
        {
            EndpointDescription firstEndpoingDescription = first[index];
            EndpointDescription secondEndpoingDescription = second[index];
            if (!MatchSdkServerEndpoint(firstEndpoingDescription, secondEndpoingDescription))
            {
                return false;
            }
        }
        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool MatchSdkUserTokenPolicy([CanBeNull] UserTokenPolicy first, [CanBeNull] UserTokenPolicy second)
    {
        if (first is null || second is null)
        {
            return object.ReferenceEquals(first, second);
        }
        // Non-null policies are compared with the SDK's IsEqual.
        return first.IsEqual(second);
    }

    private static bool MatchSdkUserTokenPolicyCollection([CanBeNull] IList<UserTokenPolicy> first, [CanBeNull] IList<UserTokenPolicy> second)
    {
        if (first is null || second is null)
        {
            return object.ReferenceEquals(first, second);
        }
        // Same order-sensitive, length-first rule as the endpoint collection comparison, applied
        // to user token policies.
        var firstCount = first.Count;
        var secondCount = second.Count;
        if (secondCount != firstCount)
        {
            return false;
        }
        for (var index = 0; index < firstCount; index++)
        {
            UserTokenPolicy firstUserTokenPolicy = first[index];
            UserTokenPolicy secondUserTokenPolicy = second[index];
            if (!MatchSdkUserTokenPolicy(firstUserTokenPolicy, secondUserTokenPolicy))
            {
                return false;
            }
        }
        return true;
    }

    [NotNull]
    private static string ServerNonceToString([NotNull] byte[] serverNonce)
    {
        // Writes each byte as two uppercase hex digits inside braces. For example, {0x0A, 0xFF}
        // becomes "{0AFF}" and an empty array becomes "{}".
        var builder = new StringBuilder();
        foreach (var xx in serverNonce)
        {
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0:X2}", xx);
        }
        return "{" + builder + "}";
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkAuthenticationToken([CanBeNull] NodeId sdkAuthenticationToken)
    {
        // A null token is always logged, but it is rejected with error 2214 only when
        // RequireValidAuthenticationToken is set. Otherwise the duplicate check below still runs
        // with the null token.
        if (sdkAuthenticationToken == null)
        {
            var url = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.AuthenticationTokenNull(url);
            if (ClientSessionParameters.RequireValidAuthenticationToken)
            {
                throw UAClientEngineException.Create(2214, null, url);
            }
        }

        // Check whether there is another client session with the same authentication token
        var disallowedSessionInfo = InternalClientEngine.FindConnectedSessionInfo(this, sessionInfo => sessionInfo.EndpointDescriptor == EndpointDescriptor &&
            IsOffendingSdkAuthenticationToken(sessionInfo, sdkAuthenticationToken));
        // Looks among other connected sessions on the same endpoint descriptor for the same token.
        // A duplicate is logged, and it fails the connect with 2213 only when unique tokens are
        // required.
        if (disallowedSessionInfo != null)
        {
            var url = EndpointDescriptor.UrlString;
            var authenticationToken = sdkAuthenticationToken == null ? "" : sdkAuthenticationToken.ToString();
            UAEngineEventSource.Log.AuthenticationTokenDuplicate(url, authenticationToken);
            if (ClientSessionParameters.RequireUniqueAuthenticationToken)
            {
                throw UAClientEngineException.Create(2213, null, url, authenticationToken);
            }
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkClientSoftwareCertificateResults([NotNull] StatusCodeCollection sdkResults, [NotNull] DiagnosticInfoCollection sdkDiagnosticInfos, [NotNull] ResponseHeader sdkResponseHeader,
        [NotNull] SignedSoftwareCertificateCollection sdkCertificates)
    {
        // Only logs and never throws. A mismatch between result and certificate counts is logged,
        // and the loop still walks every result.
        var resultCount = sdkResults.Count;
        var certificateCount = sdkCertificates.Count;
        if (resultCount != certificateCount)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.ClientSoftwareCertificateIncorrectResultCount(endpointUrl, resultCount, certificateCount);
        }
        for (var index = 0; index < resultCount; index++)
        {
            StatusCode statusCode = sdkResults[index];
            // Each bad status is logged with its position, and its long description is built from
            // the activate-session diagnostics and response header.
            if (StatusCode.IsBad(statusCode))
            {
                ServiceResult sdkResult = ClientBase.GetResult(statusCode, index, sdkDiagnosticInfos, sdkResponseHeader);
                var endpointUrl = EndpointDescriptor.UrlString;
                var description = sdkResult.ToLongString();
                UAEngineEventSource.Log.ClientSoftwareCertificateRejectedByServer(endpointUrl, description, index);
            }
        }
    }

    private void CheckSdkMaxRequestMessageSize(uint maxRequestMessageSize, uint maxResponseMessageSize)
    {
        // A maximum response size of zero means there is no ratio to check; only the request size,
        // which the server determined, is logged.
        if (maxResponseMessageSize == 0)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.MaxRequestMessageSizeDeterminedByServer(endpointUrl, maxRequestMessageSize);
            return;
        }
        // Float arithmetic avoids uint overflow in the product. For example, a response limit of
        // 65536 gives a threshold of 327680, so a request limit of 400000 is logged.
        if (maxRequestMessageSize > maxResponseMessageSize * 5f)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.MaxRequestMessageSizeUnusuallyLargeRelative(endpointUrl, maxRequestMessageSize, maxResponseMessageSize);
        }
    }

    private void CheckSdkRequestedSessionTimeout(uint millisecondsRequestedSessionTimeout)
    {
        // Logs only. For example, 4000 ms is below the 5000 ms mark and logged as short, 2000000
        // ms is above the 1800000 ms mark and logged as long, and 60000 ms logs nothing.
        if (millisecondsRequestedSessionTimeout < 5000)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RequestedSessionTimeoutUnusuallyShort(endpointUrl, millisecondsRequestedSessionTimeout);
        }
        if (millisecondsRequestedSessionTimeout > 1800000)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RequestedSessionTimeoutUnusuallyLong(endpointUrl, millisecondsRequestedSessionTimeout);
        }
    }

    private void CheckSdkRevisedSessionTimeout(double millisecondsRevisedSessionTimeout, uint millisecondsRequestedSessionTimeout)
    {
        // Any difference is logged first. Only the shortest-allowed minimum from the parameters
        // can reject the session, with error 2202.
        if (millisecondsRevisedSessionTimeout != millisecondsRequestedSessionTimeout)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RevisedSessionTimeoutDifferent(endpointUrl, millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout);
        }
        var minimum = ClientSessionParameters.ShortestAllowedRevisedSessionTimeout;
        if (millisecondsRevisedSessionTimeout < minimum)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RevisedSessionTimeoutBelowMinimum(endpointUrl, millisecondsRevisedSessionTimeout, minimum);
            throw UAClientEngineException.Create(2202, null, endpointUrl, millisecondsRevisedSessionTimeout, minimum);
        }
        if (millisecondsRevisedSessionTimeout < 5000.0)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyShort(endpointUrl, millisecondsRevisedSessionTimeout);
        }
        // A long revised timeout is logged and the method returns, so the extended-ratio check
        // below is skipped.
        if (millisecondsRevisedSessionTimeout > 1800000.0)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyLong(endpointUrl, millisecondsRevisedSessionTimeout);
            return;
        }
        // Flags a server that extended the timeout a lot. For example, requested 10000 and revised
        // 60000: 60000 is above 10000 and above 5 × 10000 = 50000, so it is logged.
        if (millisecondsRevisedSessionTimeout > 10000.0 && millisecondsRevisedSessionTimeout > 5f * millisecondsRequestedSessionTimeout)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyExtended(endpointUrl, millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout);
        }
    }

    private void CheckSdkServerEndpoints([NotNull] EndpointDescriptionCollection sdkServerEndpoints, [CanBeNull] EndpointDescriptionCollection? sdkEndpointsFromDiscovery)
    {
        // Without a discovery result there is nothing to compare against, for example when
        // SelectBestEndpoint is off.
        if (sdkEndpointsFromDiscovery is null)
        {
            return;
        }
        // A mismatch is always logged and fails the connect with 2215 only when
        // RequireServerEndpointsMatchDiscovery is set.
        if (!MatchSdkServerEndpointCollection(sdkServerEndpoints, sdkEndpointsFromDiscovery))
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.ServerEndpointsDoNotMatchDiscovery(endpointUrl);
            if (ClientSessionParameters.RequireServerEndpointsMatchDiscovery)
            {
                throw UAClientEngineException.Create(2215, "Session.RequireServerEndpointsMatchDiscovery", null, endpointUrl);
            }
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkServerSignature([NotNull] SignatureData sdkServerSignature)
    {
        byte[] sdkSignature = sdkServerSignature.Signature;
        // A null signature and a zero-length signature are treated the same way: logged, and
        // rejected with 2211 only when a non-empty signature is required.
        if (sdkSignature is null || sdkSignature.Length == 0)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.ServerSignatureEmpty(endpointUrl);
            if (ClientSessionParameters.RequireNonEmptyServerSignature)
            {
                throw UAClientEngineException.Create(2211, "Session.RequireNonEmptyServerSignature", null, endpointUrl);
            }
        }
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkSession([NotNull] ToolkitSession sdkSession, [NotNull] ApplicationConfiguration sdkApplicationConfiguration, [CanBeNull] EndpointDescriptionCollection? sdkEndpointDescriptionCollection,
        [NotNull] ConfiguredEndpoint sdkConfiguredEndpoint, bool updateBeforeConnect, [NotNull] string sessionName, uint millisecondsSessionTimeout, [CanBeNull] IUserIdentity sdkUserIdentity,
        [CanBeNull] IList<string> preferredLocales)
    {
        // Runs the checks in a fixed order: session ID, revised timeout, create-session nonce,
        // authentication token, server endpoints, server software certificates, signature, message
        // sizes, activate-session nonce, client certificate results. The first check that throws
        // decides the reported error.
        if (ClientSessionParameters.CheckSessionId)
        {
            CheckSdkSessionId(sdkSession.SessionId);
        }

        CheckSdkRevisedSessionTimeout(sdkSession.SessionTimeout, millisecondsSessionTimeout);

        // The nonce from CreateSession is checked here, and the nonce from ActivateSession is
        // checked later with the same rules.
        CheckServerNonce(sdkSession.ServerNonceFromCreateSession, sdkConfiguredEndpoint);

        // Validate session authentication token
        CheckSdkAuthenticationToken(sdkSession.AuthenticationToken);

        // Validate the server endpoints (sorta like what Session does in SDK, but in a slightly different manner, also adding errors)
        CheckSdkServerEndpoints(sdkSession.ServerEndpoints, sdkEndpointDescriptionCollection);

        CheckSdkServerSoftwareCertificates(sdkSession.ServerSoftwareCertificates, sdkSession.ValidatedSoftwareCertificates,
            sdkSession.ServerEndpoints);

        CheckSdkServerSignature(sdkSession.ServerSignature);

        CheckSdkMaxRequestMessageSize(sdkSession.GetInternalMaxRequestMessageSize(), sdkSession.MaxResponseMessageSize);

        CheckServerNonce(sdkSession.ServerNonceFromActivateSession, sdkConfiguredEndpoint);

        CheckSdkClientSoftwareCertificateResults(sdkSession.ActivateSessionResults, sdkSession.ActivateSessionDiagnosticInfos,
            sdkSession.ActivateSessionResponseHeader, sdkSession.ClientSoftwareCertificates);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkSessionId([CanBeNull] NodeId? sdkSessionId)
    {
        var endpointUrl = EndpointDescriptor.UrlString;
        // Checked whenever CheckSessionId is set, with no separate opt-out: a missing or null node
        // ID fails with 2206.
        if (sdkSessionId == null || sdkSessionId.IsNullNodeId)
        {
            UAEngineEventSource.Log.SessionIdNull(endpointUrl);
            throw UAClientEngineException.Create(2206, null, endpointUrl);
        }
        // Validate the session identifier
        if (sdkSessionId.IdType == IdType.String && string.IsNullOrEmpty((string)sdkSessionId.Identifier))
        {
            UAEngineEventSource.Log.SessionIdStringEmpty(endpointUrl);
            throw UAClientEngineException.Create(2207, null, endpointUrl);
        }
        // Check whether there is another client session with the same session identifier
        var disallowedSessionInfo = InternalClientEngine.FindConnectedSessionInfo(this, sessionInfo => sessionInfo.EndpointDescriptor == EndpointDescriptor &&
            IsOffendingSdkSessionId(sessionInfo, sdkSessionId));
        // Another connected session on the same endpoint descriptor with an equal session ID
        // always fails the connect, with error 2205.
        if (disallowedSessionInfo != null)
        {
            // Another client session has same session identifier; error
            var url = EndpointDescriptor.UrlString;
            var sessionId = sdkSessionId.ToString();
            UAEngineEventSource.Log.SessionIdDuplicate(url, sessionId);
            throw UAClientEngineException.Create(2205, null, url, sessionId);
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckServerNonce([CanBeNull] byte[]? serverNonce, [NotNull] ConfiguredEndpoint sdkConfiguredEndpoint)
    {
        // A missing nonce is accepted without logging when the configured endpoint uses no message
        // security. In every other case it is logged, and it fails with 2208 only when
        // RequireValidServerNonce is set.
        if (serverNonce is null)
        {
            var sdkEndpointDescription = sdkConfiguredEndpoint.Description;
            bool isNone = sdkEndpointDescription.SecurityMode == MessageSecurityMode.None;
            if (!isNone)
            {
                var endpointUrl = EndpointDescriptor.UrlString;
                UAEngineEventSource.Log.ServerNonceNull(endpointUrl);
                if (ClientSessionParameters.RequireValidServerNonce)
                {
                    throw UAClientEngineException.Create(2208, "Session.RequireValidServerNonce", null, endpointUrl);
                }
            }
            // Returns before the duplicate check, so a null nonce is never compared with other
            // sessions.
            return;
        }

        var serverNonceLength = serverNonce.Length;
        // Shorter than 32 bytes is logged. For example, a 16-byte nonce is logged with length 16
        // and fails with 2209 only when valid nonces are required.
        if (serverNonceLength < 32)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            UAEngineEventSource.Log.ServerNonceTooShort(endpointUrl, serverNonceLength);
            if (ClientSessionParameters.RequireValidServerNonce)
            {
                throw UAClientEngineException.Create(2209, "Session.RequireValidServerNonce", null, endpointUrl, serverNonceLength);
            }
        }

        // Check whether there is another client session with the same server nonce
        var disallowedSessionInfo = InternalClientEngine.FindConnectedSessionInfo(this, sessionInfo => sessionInfo.EndpointDescriptor == EndpointDescriptor &&
            IsOffendingSession(sessionInfo, serverNonce));
        // Compares against each other session's create-session nonce, including when the nonce
        // being checked came from ActivateSession.
        if (disallowedSessionInfo != null)
        {
            var url = EndpointDescriptor.UrlString;
            var nonce = serverNonce is null ? "Null" : ServerNonceToString(serverNonce);
            UAEngineEventSource.Log.ServerNonceDuplicate(url, nonce);
            if (ClientSessionParameters.RequireUniqueServerNonce)
            {
                throw UAClientEngineException.Create(2210, null, "RequireUniqueServerNonce", url, nonce);
            }
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CheckSdkServerSoftwareCertificates([NotNull] SignedSoftwareCertificateCollection sdkServerSoftwareCertificates, [NotNull] List<SoftwareCertificate> sdkValidatedSoftwareCertificates,
        [NotNull] EndpointDescriptionCollection sdkServerEndpoints)
    {
        // An empty list is logged but not rejected here; it then fails the per-product check below
        // whenever the endpoints advertise product URIs.
        if (sdkServerSoftwareCertificates.Count == 0)
        {
            UAEngineEventSource.Log.ServerSoftwareCertificatesEmpty(EndpointDescriptor.UrlString);
        }

        // Builds the set of product URIs the endpoints advertise, skipping endpoints without a
        // server description; a duplicate URI is kept once.
        var allowedServerProductUriSet = new HashSet<string>(from endpointDescriptor in sdkServerEndpoints where endpointDescriptor.Server != null
            select endpointDescriptor.Server.ProductUri);
        // Validated certificates with a null product URI are logged and skipped, and certificates
        // whose product is not advertised are logged only.
        foreach (SoftwareCertificate validatedSoftwareCertificate in sdkValidatedSoftwareCertificates)
        {
            string serverProductUri = validatedSoftwareCertificate.ProductUri;
            if (serverProductUri is null)
            {
                var endpointUrl = EndpointDescriptor.UrlString;
                UAEngineEventSource.Log.ServerSoftwareCertificateProductUriNull(endpointUrl);
                continue;
            }
            if (!allowedServerProductUriSet.Contains(serverProductUri))
            {
                var endpointUrl = EndpointDescriptor.UrlString;
                UAEngineEventSource.Log.ServerSoftwareCertificateProductUriUnknown(endpointUrl, serverProductUri);
            }
        }
        // Each advertised product needs a validated certificate with the same product URI. For
        // example, endpoints advertising product A with certificates only for B log B as unknown,
        // and A fails with 2212 when matching is required.
        foreach (var serverProductUri in allowedServerProductUriSet)
        {
            SoftwareCertificate sdkValidatedSoftwareCertificate = sdkValidatedSoftwareCertificates.FirstOrDefault(
                certificate => certificate.ProductUri == serverProductUri);
            if (sdkValidatedSoftwareCertificate is null)
            {
                var endpointUrl = EndpointDescriptor.UrlString;
                var productUri = serverProductUri is null ? "??" : serverProductUri;
                var count = sdkServerSoftwareCertificates.Count;
                UAEngineEventSource.Log.ServerSoftwareCertificateProductUriNotFound(endpointUrl, productUri, count);
                if (ClientSessionParameters.RequireMatchingServerSoftwareCertificates)
                {
                    throw UAClientEngineException.Create(2212, "Session.RequireMatchingServerSoftwareCertificates", null, endpointUrl, productUri, count);
                }
            }
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [NotNull]
    private string MakeSessionName()
    {
        // Describe the creator of the session in more detail than the SDK does.
        Type creatorType = GetType();
        string? creatorName = creatorType.FullName;
        Version? creatorAssemblyVersion = creatorType.Assembly.GetName().Version;
        string? creatorVersion = creatorAssemblyVersion is null ? "" : creatorAssemblyVersion.ToString();
        Process currentProcess = Process.GetCurrentProcess();
        string hostName = Dns.GetHostName();
        int processId = currentProcess.Id;
        int appDomainId = AppDomain.CurrentDomain.Id;
        var macroExpander = new MacroExpander();
        macroExpander.DefineMacro("AppDomainId", appDomainId.ToString(CultureInfo.InvariantCulture));
        macroExpander.DefineMacro("ConnectSequenceNumber", ConnectSequenceNumber.ToString(CultureInfo.InvariantCulture));
        macroExpander.DefineMacro("CreatorName", creatorName  ??  "");
        macroExpander.DefineMacro("CreatorVersion", creatorVersion);
        macroExpander.DefineMacro("HostName", hostName);
        macroExpander.DefineMacro("ProcessId", processId.ToString(CultureInfo.InvariantCulture));
        string ret = macroExpander.ExpandString("$(CreatorName);$(CreatorVersion)@$(HostName)/$(ProcessId):$(AppDomainId);$(ConnectSequenceNumber)");
        return ret;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void OnSdkKeepAlive([NotNull] Session sdkSession, [NotNull] KeepAliveEventArgs sdkKeepAliveEventArgs)
    {
        ServiceResult sdkServiceResult = sdkKeepAliveEventArgs.Status;
        bool isBad = false;
        // The IsBad test runs through PerformSdkAction for diagnostics. Its returned exception is
        // ignored, so if the test fails, isBad stays false and the event is treated as good.
        UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ServiceResult.IsBad",
            diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "status = \"{0}\"", sdkServiceResult),
            diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isBad),
            () => isBad = ServiceResult.IsBad(sdkServiceResult)
        );
        // Good keep-alives are ignored, so only failures reach the queue.
        if (!isBad)
        {
            return;
        }
        // Cancel the keep-alive
        sdkKeepAliveEventArgs.CancelKeepAlive = true;
        // Cancels further SDK keep-alives for this failure and queues the entry before trying the
        // region. A callback that cannot enter the region still leaves its entry for a later
        // drain.
        EnqueueSdkKeepAlive(sdkSession, sdkKeepAliveEventArgs);
        // If we can do this right now...
        using (InterlockedExecution execution = _sdkKeepAliveRegion.Enter())
        {
            if (execution is null)
            {
                return;
            }
            bool lockTaken = false;
            object unspecifiedLockedObject = Serialize;
            try
            {
                Monitor.Enter(unspecifiedLockedObject, ref lockTaken);
                // Drains under Serialize, so SessionException changes and subscription
                // notification happen with the session locked.
                ConsumeSdkKeepAliveQueue();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(unspecifiedLockedObject);
                }
            }
        }
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sdkSession")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]    
    private void OnSdkPublishError([NotNull] Session sdkSession, [NotNull] PublishErrorEventArgs sdkPublishErrorEventArgs)
    {
        // Common diagnostics
        ServiceResult sdkServiceResult = sdkPublishErrorEventArgs.Status;
        // The counter is keyed by status code and reset on each connect attempt. For example, the
        // third BadTimeout in one connection returns 3 and is not logged, while a different code
        // is logged once.
        int counter = Counters.Increment("PublishError", sdkServiceResult.Code);
        // Only log the error the first time for each status code
        if (counter <= 1)
        {
            var statusCode = sdkServiceResult.Code;
            var description = sdkServiceResult.ToString();
            var subscriptionIdentifier = sdkPublishErrorEventArgs.SubscriptionId;
            var sequenceNumber = sdkPublishErrorEventArgs.SequenceNumber;
            UAEngineEventSource.Log.SessionPublishError(ConnectSequenceNumber, EndpointDescriptor.UrlString, statusCode, description, subscriptionIdentifier,
                sequenceNumber);
        }
        // Fatal?
        var isTerminatingStatusCode = IsSessionTerminatingStatusCode(sdkServiceResult.Code);
        // Only the five codes matched by IsSessionTerminatingStatusCode fail the session; any
        // other publish error is just counted.
        if (isTerminatingStatusCode)
        {
            Exception exception = new UAServiceException(sdkServiceResult);
            SessionException = exception;
        }
    }

    [CanBeNull]
    private Exception CreateAndOpenSdkSession([NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        [CanBeNull] out UASessionRecord sessionRecord)
    {
       // Cleared first, so the caller sees null on every failure path, including exceptions thrown
       // by the checks.
       sessionRecord = null;
       try
       {
          // Brackets the whole open and setup with the engine's session-creation markers. The
          // finally block leaves even when OpenSdkSession or SetupSdkSession throws.
          ClientEngine.EnterSessionCreation(this);
          Exception exception = OpenSdkSession(sdkApplicationConfiguration, out UASessionRecord newSessionRecord);
          if (exception != null)
          {
             return exception;
          }
          // ReSharper disable once PossibleNullReferenceException
          SetupSdkSession(newSessionRecord);
          // Handed out only after setup has hooked the events, so a returned record always belongs
          // to a fully set-up session.
          sessionRecord = newSessionRecord;
          return null;
       }
       finally
       {
          ClientEngine.LeaveSessionCreation();
       }
    }

    [CanBeNull, SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private IList<string> CreatePreferredLocales()
    {
       string localeId = ClientSessionParameters.LocaleId;
       // Null or empty LocaleId sends no preferred locales; otherwise exactly one locale is
       // requested.
       if (string.IsNullOrEmpty(localeId))
       {
          return null;
       }
       return new[] {localeId};
    }

    [CanBeNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private ConfiguredEndpointCollection CreateSdkConfiguredEndpointCollection()
    {
       // Null here means the configured endpoint is created without a containing collection.
       return null;
    }

    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private Func<IUserIdentity> CreateSdkUserIdentityFunction([NotNull] EndpointDescription sdkEndpointDescription)
    {
       var sdkEndpointPolicyCollection = sdkEndpointDescription.UserIdentityTokens;
       // An endpoint that lists no token policies leads to an identity function that returns null.
       if (sdkEndpointPolicyCollection is null)
       {
          return () => null;
       }
       // Original client-side wishes
       var tokenInfoPolicyList = new List<TokenInfoPolicy>();
       // ReSharper disable once LoopCanBePartlyConvertedToQuery
       foreach (var sdkUserTokenPolicy in sdkEndpointPolicyCollection)
       {
          // Collects the client-side form of each server policy, dropping types that
          // TokenInfoPolicyFromSdk cannot map.
          TokenInfoPolicy tokenInfoPolicy = TokenInfoPolicyFromSdk(sdkUserTokenPolicy);
          if (tokenInfoPolicy != null)
          {
              tokenInfoPolicyList.Add(tokenInfoPolicy);
          }
       }
       // Place for possible user identity override
       var userIdentity = new BriviNex.BaseLib.IdentityModel.User.UserIdentity(ClientSessionParameters.UserIdentity);
       userIdentity.OverrideBy(EndpointDescriptor.UserIdentity);
       // Select suitable from the wishes according to the policy
       bool selected = ClientSessionParameters.UserTokenSelectionPolicy.SelectSecurityTokenFunction(tokenInfoPolicyList, userIdentity,
           out string reportString, out Func<System.IdentityModel.Tokens.SecurityToken> securityTokenFunction);
       // Remember in call
       string url = EndpointDescriptor.UrlString;
       int count = tokenInfoPolicyList.Count;
       // The candidate count and the selector's report are logged whether or not a token was
       // selected.
       UAEngineEventSource.Log.UserTokenSelectionCandidateReport(ConnectSequenceNumber, url, count, reportString);
       if (!selected)
       {
          // With no acceptable candidate, the identity function returns null.
          return () => null;
       }
       // The token function runs once inside this call, so the chosen token is fixed for the life
       // of the session record.
       return CreateSdkUserIdentityFunction(securityTokenFunction);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private void DestroySdkSession([NotNull] UASessionRecord sessionRecord)
    {
       // Shortcut to SDK session
       ToolkitSession sdkSession = sessionRecord.SdkSession;

       // Unhook events.
       if (_renewUserIdentity)
       {
          // Each flag is reset as its handler is removed, so a second destroy on the same instance
          // does not unhook twice.
          _renewUserIdentity = false;
          sdkSession.RenewUserIdentity -= Session_RenewUserIdentity;
       }
       if (_monitorKeepAlive)
       {
          _monitorKeepAlive = false;
          sdkSession.KeepAlive -= Session_KeepAlive;
       }

       // PublishError is always hooked by SetupSdkSession, so it is always unhooked.
       sdkSession.PublishError -= Session_PublishError;

       // Closing comes after unhooking, so the handlers are already removed before the SDK session
       // shuts down.
       CloseSdkSession(sdkSession);
    }

    private void DisconnectSubscriptions([NotNull, ItemNotNull] IEnumerable<UAClientSubscription> clientSubscriptions)
    {
       foreach (var clientSubscription in clientSubscriptions)
       {
          // Calls ExternalDisconnect on each subscription without taking Serialize.
          clientSubscription.ExternalDisconnect();
       }
    }

    private void EnqueueSdkKeepAlive([NotNull] Session sdkSession, [NotNull] KeepAliveEventArgs sdkKeepAliveEventArgs)
    {
        // LossyEnqueue reports whether the bounded queue overflowed. Overflows are counted, and
        // only the first per connection is logged because Counters is recreated on each connect.
        bool wasOverflow = _sdkKeepAliveQueue.LossyEnqueue(new UAKeepAliveEntry(sdkSession, sdkKeepAliveEventArgs));
        // Diagnostics
        if (wasOverflow)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            var count = Counters.Increment("KeepAliveQueueOverflow");
            if (count <= 1)
            {
                UAEngineEventSource.Log.KeepAliveQueueOverflow(ConnectSequenceNumber, endpointUrl, KeepAliveQueueLimit);
            }
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private bool FallbackAllowEndpointDomain([NotNull] EndpointDescription sdkEndpointDescription)
    {
        // Short-circuit evaluation means no dialog is shown unless the prompt is allowed and the
        // process is interactive.
        return ClientSessionParameters.AllowEndpointDomainPrompt && Environment.UserInteractive && UserAllowEndpointDomain(sdkEndpointDescription);
    }

    [CanBeNull]
    private Exception InternalConnect()
    {
        // Fresh counters on each attempt make the "log only the first" rules apply per connection.
        Counters = new SymbolicCounters();
        // Pins the engine for this connection; OnConnected and OnDisconnected use this copy.
        InternalClientEngine = ClientEngine;

        // A failed engine blocks connecting, and its exception is returned unchanged.
        Exception engineException = ClientEngine.EngineException;
        if (engineException != null)
        {
            return engineException;
        }

        ApplicationConfiguration sdkApplicationConfiguration = ClientEngine.SdkApplicationConfiguration;
        if (sdkApplicationConfiguration == null)
        {
            // Without SDK configuration there is nothing to open a session with, so engine error
            // 2204 is returned.
            return UAClientEngineException.Create(2204);
        }

        Exception exception = CreateAndOpenSdkSession(sdkApplicationConfiguration, out UASessionRecord sessionRecord);
        if (exception != null)
        {
            return exception;
        }

        // Published before the subscriptions connect. ConnectSubscriptions runs asynchronously and
        // waits for Serialize, which Connect still holds, so the subscriptions connect only after
        // the whole connect step has finished.
        SetSessionRecord(sessionRecord);
        BeginConnectSubscriptions(SubscriptionSet.Cast<UAClientSubscription>(), null, null);
        OnConnected();
        return null;
    }

    private void InternalForceRetrial()
    {
        // Resets the session's retry timing first, then that of each subscription. Callers hold
        // Serialize.
        _sessionState.ForceRetrial();
        foreach (UAClientSubscription clientSubscription in ClientSubscriptionSet)
        {
            clientSubscription.ForceRetrial();
        }
    }

    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    private DialogResult AllowEndpointDomainNotification([NotNull] string endpointUrl, [NotNull] string domains)
    {
        // Choice key
        var choiceKey = endpointUrl + "|" + domains;
        // Get previously made choice if there is one
        if (ClientEngine.UserAllowEndpointDomainChoices.TryGetValue(choiceKey, out DialogResult userChoice))
        {
            return userChoice;
        }
        // Indirection
        Func<AllowEndpointDomainControl> userControlFactory = () =>
        {
            // The local keeps the control only until it is handed out. If setting a property
            // throws, the finally block disposes the partly built control; after the hand-off it
            // is null and nothing is disposed.
            AllowEndpointDomainControl tempControl = null;
            try
            {
                tempControl = new AllowEndpointDomainControl();
                tempControl.EndpointUrl = endpointUrl;
                tempControl.Domains = domains;
                AllowEndpointDomainControl control = tempControl;
                tempControl = null;
                return control;
            }
            finally
            {
                if (tempControl != null)
                {
                    tempControl.Dispose();
                }
            }
        };
        // Remember the choice in ClientEngine
        Action<AllowEndpointDomainControl, DialogResult> dialogResultAction = (allowEndpointDomainControl, dialogResult) =>
        {
            // A choice is cached on the engine only when the user asked for it to be remembered,
            // so later mismatches with the same key skip the dialog.
            if (allowEndpointDomainControl.Remember)
            {
                ClientEngine.UserAllowEndpointDomainChoices[choiceKey] = dialogResult;
            }
        };
        // The engine shows the control with the given factory, remember action, Yes and 30000, and
        // returns the resulting DialogResult.
        userChoice = ClientEngine.ShowNotification<AllowEndpointDomainControl>(userControlFactory, dialogResultAction, DialogResult.Yes, 30000,
            "OPC-UA Endpoint Domain Mismatch", MessageBoxIcon.Exclamation);
        return userChoice;
    }

    [NotNull]
    private IAsyncResult BeginConnectSubscriptions([NotNull] IEnumerable<UAClientSubscription> clientSubscriptions, [CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
    {
       // Runs ConnectSubscriptions through the delegate's BeginInvoke; InternalConnect does not
       // keep the returned IAsyncResult.
       return new Action<IEnumerable<UAClientSubscription>>(ConnectSubscriptions).BeginInvoke(clientSubscriptions, userCallback, stateObject);
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [NotNull]
    private IAsyncResult BeginDisconnectSubscriptions([NotNull] IEnumerable<UAClientSubscription> clientSubscriptions, [CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
    {
       // Same asynchronous pattern as BeginConnectSubscriptions, running DisconnectSubscriptions.
       return new Action<IEnumerable<UAClientSubscription>>(DisconnectSubscriptions).BeginInvoke(clientSubscriptions, userCallback, stateObject);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void CloseSdkSession([NotNull] ToolkitSession sdkSession)
    {
        int closeTimeout = ClientSessionParameters.CloseTimeout;
        // Close failures come back as an exception value rather than being thrown, so
        // disconnecting always goes on to dispose.
        Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Target, "Session.Close",
            diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "timeout = {0}", closeTimeout),
            diagnostics => { },
            () => sdkSession.Close(closeTimeout)
        );
        // ReSharper disable once ConditionIsAlwaysTrueOrFalse
        if (exception is null && sdkSession.CloseSessionException != null)
        {
            // A close call that did not throw may still have recorded a failure on the session;
            // that failure is converted into a host exception so it gets logged.
            UAServiceException.TransformSdkExceptionToHost(sdkSession.CloseSessionException, UASdkCallType.Target, out exception);
        }
        if (exception != null)
        {
            var endpointUrl = EndpointDescriptor.UrlString;
            var message = exception.Message;
            // Close failures are logged only; the disconnect carries on.
            UAEngineEventSource.Log.SessionCloseFailure(ConnectSequenceNumber, endpointUrl, message);
        }
        // Dispose of the SDK session
        sdkSession.Dispose();
    }


    private void ConnectSubscriptions([NotNull, ItemNotNull] IEnumerable<UAClientSubscription> clientSubscriptions)
    {
       bool lockTaken = false;
       object unspecifiedLockedObject = Serialize;
       try
       {
          // Takes Serialize so each subscription connects under the session lock, the same lock
          // that protects the subscription set.
          Monitor.Enter(unspecifiedLockedObject, ref lockTaken);
          foreach (var clientSubscription in clientSubscriptions)
          {
             clientSubscription.Connect();
          }
       }
       finally
       {
          if (lockTaken)
          {
             Monitor.Exit(unspecifiedLockedObject);
          }
       }
    }

    private int ConnectWait(int millisecondsTimeout, [CanBeNull] out Exception exception)
    {
       // Delegates to the connector, which returns the int and fills in the out exception.
       return _sessionConnector.ConnectWait(millisecondsTimeout, out exception);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void ConsumeSdkKeepAliveQueue()
    {
        // While disconnected, queued entries stay in the queue.
        UASessionRecord sessionRecord = GetSessionRecord();
        if (sessionRecord is null)
        {
            return;
        }
        while (true)
        {
            // Check for dequeue
            if (!_sdkKeepAliveQueue.TryDequeue(out UAKeepAliveEntry sdkKeepAliveEntry))
            {
                return;
            }
            Session sdkSession = sdkKeepAliveEntry.SdkSession;
            KeepAliveEventArgs sdkKeepAliveEventArgs = sdkKeepAliveEntry.SdkKeepAliveEventArgs;
            // An entry from a different SDK session ends this drain, and any entries behind it
            // stay queued.
            if (!object.ReferenceEquals(sdkSession, sessionRecord.SdkSession))
            {
                // not relevant
                return;
            }
            // Report that the session failed
            ServiceResult sdkServiceResult = sdkKeepAliveEventArgs.Status;
            // Each matching entry replaces SessionException with a new exception, so with several
            // queued failures the last one is kept.
            SessionException = new UAServiceException(sdkServiceResult);
        }
    }

    /// <summary>
    /// Pairs the SDK session that raised a keep-alive with its event arguments, so the drain can
    /// tell whether the entry belongs to the current session.
    /// </summary>
    private struct UAKeepAliveEntry
    {
        public UAKeepAliveEntry([NotNull] Session sdkSession, [NotNull] KeepAliveEventArgs sdkKeepAliveEventArgs)
        {
            // Assigns through an object initializer on this, which sets both auto-properties
            // through their private setters.
            this = new UAKeepAliveEntry {SdkSession = sdkSession, SdkKeepAliveEventArgs = sdkKeepAliveEventArgs};
        }

        [NotNull]
        public KeepAliveEventArgs SdkKeepAliveEventArgs { get; private set; }

        [NotNull]
        public Session SdkSession { get; private set; }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private bool SdkUserAcceptCertificate([NotNull] ServiceResult sdkError, [NotNull] System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
    {
        // Gather the information for the caption
        string caption = Resource1.UAClientEngineBase_UserAcceptCertificate_MessageBoxCaption;
        // Gather the information for the message
        string message = string.Format(CultureInfo.CurrentCulture,
            Resource1.UAClientEngineBase_UserAcceptCertificate_MessageBoxTextFormat, EndpointDescriptor, sdkError.StatusCode,
            certificate.Subject, (certificate.Subject == certificate.Issuer)  ?
            Resource1.UAClientEngineBase_UserAcceptCertificate_SelfSigned : certificate.Issuer,
            certificate.NotBefore, certificate.NotAfter, certificate.Thumbprint);
        // Show the message
        DialogResult result = ClientEngine.ShowNotificationMessage(message, caption,
            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, 30000);
        // Only an explicit Yes accepts. Button2 of a YesNo box makes No the default, so any other
        // result rejects the certificate.
        if (result == DialogResult.Yes)
        {
            return true;
        }
        return false;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void Session_KeepAlive([NotNull] Session sdkSession, [NotNull] KeepAliveEventArgs sdkKeepAliveEventArgs)
    {
        // Wraps the SDK callback in an envelope named after the event, with the status as detail.
        UAEngineBase.SdkCallbackEnvelope("Session.KeepAlive",
            string.Format(CultureInfo.InvariantCulture, "Status = {0}", sdkKeepAliveEventArgs.Status),
            () => OnSdkKeepAlive(sdkSession, sdkKeepAliveEventArgs));
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void Session_PublishError([NotNull] Session sdkSession, [NotNull] PublishErrorEventArgs sdkPublishErrorEventArgs)
    {
        // Same envelope pattern as the keep-alive callback, for publish errors.
        UAEngineBase.SdkCallbackEnvelope("Session.PublishError",
            string.Format(CultureInfo.InvariantCulture, "Status = {0}", sdkPublishErrorEventArgs.Status),
            () => OnSdkPublishError(sdkSession, sdkPublishErrorEventArgs));
    }

    [CanBeNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private IUserIdentity Session_RenewUserIdentity([NotNull] Session sdkSession, [CanBeNull] IUserIdentity sdkIdentity)
    {
       IUserIdentity sdkTempIdentity = null;
        // The envelope runs the handler, which stores its result in the captured local. If the
        // handler does not run to the assignment, the local keeps null and null is returned.
        UAEngineBase.SdkCallbackEnvelope("Session.RenewUserIdentity",
            () => sdkTempIdentity = OnSdkRenewUserIdentity(sdkSession, sdkIdentity));
        return sdkTempIdentity;
    }

    [CanBeNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private IUserIdentity OnSdkRenewUserIdentity([NotNull] Session sdkSession, [CanBeNull] IUserIdentity sdkIdentity)
    {
        // If session creation is in progress (session locked), we return the same value that was in the parameter.
        // This seems to be really the only thing we can do without trying to lock the Session (which would
        // cause deadlock because it is already locked, BUT this particular instance locked by the current thread).
        bool lockTaken = false;
        object unspecifiedLockedObject = Serialize;
        try
        {
            Monitor.Enter(unspecifiedLockedObject, ref lockTaken);
            var sessionRecord = GetSessionRecord();
            if (sessionRecord is null)
            {
                // With no current record, the SDK is given back the identity it passed in.
                return sdkIdentity;
            }
            if (!ReferenceEquals(sdkSession, sessionRecord.SdkSession))
            {
                // A callback from an SDK session that is no longer current also gets its own
                // identity back.
                return sdkIdentity;
            }

            // Here comes the actual beef...
            if (sdkIdentity is null  ||  sdkIdentity.TokenType != UserTokenType.IssuedToken)
            {
                // Only issued-token identities are renewed; null and every other token type return
                // null.
                return null;
            }
            // Calls the record's stored identity function again to build a fresh identity. If that
            // fails, null is returned.
            Exception exception = sessionRecord.MakeSdkUserIdentity(out IUserIdentity? sdkNewIdentity);
            if (exception != null)
            {
                return null;
            }
            // ReSharper disable once PossibleNullReferenceException
            return sdkNewIdentity;
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(unspecifiedLockedObject);
            }
        }
    }

    private void SetSessionRecord([CanBeNull] UASessionRecord value)
    {
       // The only writer of the record; InternalConnect and InternalDisconnect call it.
       _sessionRecord = value;
    }

    [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private bool UserAllowEndpointDomain([NotNull] EndpointDescription sdkEndpointDescription)
    {
        var endpointUrl = sdkEndpointDescription.EndpointUrl ?? "";
        System.Security.Cryptography.X509Certificates.X509Certificate2 certificate;
        try
        {
            // Parses the server certificate from the endpoint description. If parsing fails, the
            // mismatch is refused with no prompt.
            certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(sdkEndpointDescription.ServerCertificate);
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            return false;
        }
        // Without a domain list from the certificate there is nothing to show, so the mismatch is
        // refused.
        if (!CertificateUtilities.GetDomainListFromCertificate(certificate, out IList<string> domainList))
        {
           return false;
        }
        // The domains are joined as a comma-separated list, for example "a, b", and together with
        // the endpoint URL they form the cache key and the dialog text.
        var domains = string.Join(", ", domainList);
        DialogResult result = AllowEndpointDomainNotification(endpointUrl, domains);
        // Error result (e.g. due to the user closing the dialog) is no as well...
        return result == DialogResult.Yes;
    }
}
}
