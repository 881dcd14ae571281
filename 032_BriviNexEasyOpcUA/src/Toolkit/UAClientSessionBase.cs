/*
 * Represents a client session to one OPC UA endpoint, keeping its state, parameters and counters,
 * and handing connect, reconnect and disconnect waits to a connector object. SDK events come in
 * through Session_KeepAlive, Session_PublishError and Session_RenewUserIdentity, which forward to
 * the matching On handlers. Keep-alive handling runs inside an interlocked region, so a
 * notification that arrives while another is being handled is dropped with a trace, and a bad
 * keep-alive status becomes SessionException. The Check methods inspect values negotiated with the
 * server and mostly just write log events, but a revised session timeout below the configured
 * minimum throws. Static Match helpers compare endpoint descriptions and user token policies field
 * by field and position by position, and the interactive prompts need a user-interactive process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Security.Cryptography;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;

using BriviNex.BaseLibForms;
using BriviNex.BaseLibForms.Windows;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Configuration;

using static BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// This class encapsulates a UA client session that re-establishes itself in case it is lost.
    /// </summary>
    /// <remarks>
    /// This class features a real concurrency control to ensure contract compliance, and relieve the users of
    /// concurrency-related woes.
    /// Therefore, there is no need for locking on methods of this class.
    /// </remarks>
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class UAClientSessionBase : UASession, IDisposable
    {
        /// <summary>
        /// Capacity of the keep-alive queue; once it holds this many entries, further entries are
        /// discarded.
        /// </summary>
        private const int KeepAliveQueueLimit = 100;

        /// <summary>
        /// Bounded buffer of keep-alive notifications filled by EnqueueSdkKeepAlive; an entry pairs
        /// the session with its event arguments.
        /// </summary>
        [NotNull]
        private readonly ThreadSafeQueue<UAKeepAliveEntry> _sdkKeepAliveQueue =
            new ThreadSafeQueue<UAKeepAliveEntry>(KeepAliveQueueLimit);

        /// <summary>
        /// Guards OnSdkKeepAlive so at most one keep-alive notification is processed at a time;
        /// overlapping calls are skipped rather than blocked.
        /// </summary>
        [NotNull]
        private readonly InterlockedExecutionRegion _sdkKeepAliveRegion = new InterlockedExecutionRegion();

        /// <summary>
        /// Shared by every instance, so sequence numbers are unique across all sessions in the
        /// process; only changed through Interlocked in NextConnectSequenceNumber.
        /// </summary>
        private static int _lastConnectSequenceNumber;

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAClientEngine _clientEngine;

        private bool _disposed; // To detect redundant calls. Does not have to be thread safe.

        private bool _monitorKeepAlive;

        private bool _renewUserIdentity;

        [CanBeNull]
        private UASessionRecord _sessionRecord;

        /// <summary>
        /// Performs the actual connect and disconnect waits; BeginReconnector and DisconnectWait
        /// delegate to it.
        /// </summary>
        [NotNull]
        private readonly UAClientSessionConnector _sessionConnector;

        /// <summary>
        /// Holds the session exception; SessionException uses this object as its lock.
        /// </summary>
        [NotNull]
        private readonly UAClientSessionState _sessionState;

        /// <summary>
        /// The constructor calls virtual factories, so an override runs before the derived
        /// constructor body and must not depend on derived fields being initialised.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionBase([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            // State is created first because SessionException reads through it, and an overridden
            // parameters factory could touch that property.
            _sessionState = CreateClientSessionState();
            ClientSessionParameters = CreateClientSessionParameters();
            Counters = new SymbolicCounters();
        }

        /// <summary>
        /// Set per connect attempt to identify that attempt in log events such as the disconnect
        /// events.
        /// </summary>
        public int ConnectSequenceNumber { get; private set; }

        [CanBeNull]
        public UAClientEngine ClientEngine
        {
            get => _clientEngine;
            // OnClientEngineChange runs only when the reference changes; assigning the same engine
            // again raises nothing.
            private set
            {
                var oldValue = _clientEngine;
                _clientEngine = value;
                if (_clientEngine != oldValue)
                    OnClientEngineChange(oldValue);
            }
        }

        [CanBeNull]
        public Exception SessionException
        {
            get => _sessionState.Exception;
            // The lock makes the read, the write and the change notification one atomic step, so
            // two writers cannot both report the same old value.
            protected internal set
            {
                lock (_sessionState)
                {
                    var oldValue = _sessionState.Exception;
                    _sessionState.Exception = value;
                    // Exception does not override ==, so this compares references: assigning a
                    // different exception with the same message still counts as a change, and
                    // setting null when already null does nothing.
                    if (_sessionState.Exception != oldValue)
                        OnSessionExceptionChange(oldValue);
                }
            }
        }

        /// <summary>
        /// Created by CreateClientSessionParameters in the constructor; the invariant method
        /// requires it never to be null.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException)
            )]
        public UAClientSessionParameters ClientSessionParameters { get; set; }

        [InvalidValue(null, typeof(ArgumentNullException)
            )]
        [NotNull]
        public SymbolicCounters Counters { get; private set; }

        [CanBeNull]
        protected UAClientEngine InternalClientEngine { get; private set; }

        /// <summary>
        /// Standard dispose pattern: the finalizer is suppressed after the managed dispose has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Connects using the configured SessionConnectTimeout and returns null on success or the
        /// failure as an exception instead of throwing.
        /// </summary>
        [CanBeNull]
        public Exception ExternalConnect()
        {
            var millisecondsTimeout = ClientSessionParameters.SessionConnectTimeout;
            Exception exception;
            // The overload reports its outcome as an integer and puts any connect error in the out
            // parameter.
            var result = ExternalConnect(millisecondsTimeout, out exception);
            // Any result other than -1 is turned into an engine exception carrying the timeout and
            // that result, and the out exception is discarded in that case.
            if (result != -1)
                return UAClientEngineException.Create(2217, null,
                    millisecondsTimeout, result);
            // On -1 the overload's exception, possibly null, is passed through.
            return exception;
        }

        public void ExternalDisconnect()
        {
            // Waits without a time limit, so this call blocks until the connector has finished
            // disconnecting.
            DisconnectWait(Timeout.Infinite);
            // Clears the error only after the wait, so a failure recorded while disconnecting is
            // also removed; the setter raises a change only if an exception was present.
            SessionException = null;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
        public UAClientSubscription FindSubscription([NotNull] Func<UAClientSubscription, bool> predicate)
        {
            RequiresNotNull(predicate, nameof(predicate));

            // Adapts the typed predicate to the base search by casting each candidate, and casts
            // the result back; a null result passes through, while a stored subscription of
            // another type would make the cast throw.
            return (UAClientSubscription) base.FindSubscription(subscription => predicate((UAClientSubscription) subscription));
        }

        public void ForceRetrial()
        {
            // Serialize is the same lock Disconnect holds, so a forced retrial cannot interleave
            // with a teardown.
            lock (Serialize)
            {
                InternalForceRetrial();
            }
        }

        /// <summary>
        /// Factory called from the constructor; an override must return a non-null object and must
        /// not rely on derived-class fields.
        /// </summary>
        [NotNull]
        protected virtual UAClientSessionParameters CreateClientSessionParameters()
        {
            Contract.Ensures(Contract.Result<UAClientSessionParameters>() != null);

            return new UAClientSessionParameters();
        }

        /// <summary>
        /// Factory called from the constructor before any other initialisation; the result also
        /// serves as the lock for SessionException.
        /// </summary>
        [NotNull]
        protected virtual UAClientSessionState CreateClientSessionState()
        {
            Contract.Ensures(Contract.Result<UAClientSessionState>() != null);

            return new UAClientSessionState();
        }

        /// <summary>
        /// Only records that disposal happened; a second call finds the flag set and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
                // Note disposing has been done.
                _disposed = true;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected RequestHeader MakeSdkRequestHeader()
        {
            return null;
        }

        /// <summary>
        /// The base version only requires InternalClientEngine to be set, so an override that calls
        /// base inherits that precondition.
        /// </summary>
        protected virtual void OnConnected()
        {
            RequiresNotNullState(InternalClientEngine, Resource1.UAClientSessionBase_OnConnected_InternalClientEngineNull);
        }

        protected virtual void OnClientEngineChange([CanBeNull] UAClientEngine oldValue)
        {
        }

        /// <summary>
        /// Same precondition as OnConnected: InternalClientEngine must be set when the session
        /// reports a disconnect.
        /// </summary>
        protected virtual void OnDisconnected()
        {
            RequiresNotNullState(InternalClientEngine, Resource1.UAClientSessionBase_OnDisconnected_InternalClientEngineNull);
        }

        /// <summary>
        /// Hook called by FallbackAllowEndpointDomain when an endpoint's domain check fails; the
        /// base version only validates the argument.
        /// </summary>
        protected virtual void OnEndpointDomainCheckError([NotNull] EndpointDescription endpointDescription)
        {
            RequiresNotNull(endpointDescription, nameof(endpointDescription));
        }

        /// <summary>
        /// Keeps ClientEngine in step with the base Engine property whenever the engine changes.
        /// </summary>
        [SecuritySafeCritical]
        protected override void OnEngineChange([CanBeNull] UAEngine oldValue)
        {
            base.OnEngineChange(oldValue);
            // A direct cast: a null engine yields a null ClientEngine, but a non-null engine of
            // another type throws InvalidCastException.
            ClientEngine = (UAClientEngine) Engine;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupSdkSession([NotNull] UASessionRecord sessionRecord)
        {
            RequiresNotNull(sessionRecord, nameof(sessionRecord));
        }

        /// <summary>
        /// Blocks for at most the given time while the connector disconnects; Timeout.Infinite
        /// means no limit.
        /// </summary>
        protected internal void DisconnectWait(int millisecondsTimeout)
        {
            _sessionConnector.DisconnectWait(millisecondsTimeout);
        }

        /// <summary>
        /// Receives one monitored-item notification, which carries either an exception, or
        /// attribute data together with its warning list.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        protected internal virtual void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem,
            [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
        {
            RequiresNotNull(clientMonitoredItem, nameof(clientMonitoredItem));
            // Valid combinations: an exception with anything else, or no exception with both
            // attributeData and warnings non-null; for example no exception, data present and
            // warnings null fails this check.
            Contract.Requires<ArgumentException>((exception != null) ||
                                                 ((attributeData != null) && (warnings != null)),
                "Incorrect combination of argument nullness.");
        }

        /// <summary>
        /// Code Contracts invariants, checked after public members when runtime contract checking
        /// is enabled; they list the fields and properties that must never be null.
        /// </summary>
        [JetBrains.Annotations.UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_sdkKeepAliveQueue != null);
            Contract.Invariant(_sdkKeepAliveRegion != null);
            Contract.Invariant(_sessionConnector != null);
            Contract.Invariant(_sessionState != null);
            Contract.Invariant(ClientSessionParameters != null);
            Contract.Invariant(Counters != null);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static void SetServiceExceptionsStackTrace([NotNull] IEnumerable<Exception> exceptionEnumerable,
            [NotNull] string stackTrace)
        {
            RequiresNotNull(exceptionEnumerable, nameof(exceptionEnumerable));
            RequiresNotNull(stackTrace, nameof(stackTrace));
        }

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected static void ValidateSdkResponse([CanBeNull] System.Collections.IList sdkResultCollection,
            [CanBeNull] System.Collections.IList sdkRequestList, [CanBeNull] DiagnosticInfoCollection sdkDiagnosticInfoCollection,
            bool allowLessResponses, bool allowMoreResponses)
        {
            Contract.Ensures(sdkResultCollection != null);
        }

        /// <summary>
        /// Exact comparison against five fixed status codes, with no masking of the low bits, so a
        /// code that differs from one of them only in its lower 16 bits does not match.
        /// </summary>
        internal static bool IsSessionTerminatingStatusCode(uint statusCode)
        {
            return statusCode == 0x80260000u
                   || statusCode == 0x800E0000u
                   || statusCode == 0x80860000u
                   || statusCode == 0x80250000u
                   || statusCode == 0x80820000u;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool IsOffendingSdkAuthenticationToken([NotNull] UAClientSessionInfo sessionInfo,
            [CanBeNull] NodeId sdkDisallowedAuthenticationToken)
        {
            RequiresNotNull(sessionInfo, nameof(sessionInfo));

            return false;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool IsOffendingSdkSessionId([NotNull] UAClientSessionInfo sessionInfo,
            [NotNull] NodeId sdkDisallowedSessionId)
        {
            RequiresNotNull(sessionInfo, nameof(sessionInfo));
            RequiresNotNull(sdkDisallowedSessionId, nameof(sdkDisallowedSessionId));

            return false;
        }

        private static bool IsOffendingSession([NotNull] UAClientSessionInfo sessionInfo,
            [CanBeNull] byte[] disallowedServerNonce)
        {
            RequiresNotNull(sessionInfo, nameof(sessionInfo));

            return false;
        }

        /// <summary>
        /// Two endpoint descriptions match only if URL, security mode, security policy, user token
        /// policies, transport profile and security level are all equal; other fields are ignored.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool MatchSdkServerEndpoint([CanBeNull] EndpointDescription first,
            [CanBeNull] EndpointDescription second)
        {
            // ReferenceEquals here is true only when both are null; one null and one non-null
            // never match.
            if (first == null || second == null)
                return ReferenceEquals(first, second);

            // String fields use ordinal ==, so URLs that differ only in letter case do not match.
            return first.EndpointUrl == second.EndpointUrl
                   && first.SecurityMode == second.SecurityMode
                   && first.SecurityPolicyUri == second.SecurityPolicyUri
                   && MatchSdkUserTokenPolicyCollection(first.UserIdentityTokens, second.UserIdentityTokens)
                   && first.TransportProfileUri == second.TransportProfileUri
                   && first.SecurityLevel == second.SecurityLevel;
        }

        /// <summary>
        /// Positional comparison: the same endpoints in a different order are reported as
        /// different.
        /// </summary>
        private static bool MatchSdkServerEndpointCollection([CanBeNull] IList<EndpointDescription> first,
            [CanBeNull] IList<EndpointDescription> second)
        {
            if (first == null || second == null)
                return ReferenceEquals(first, second);

            // A count mismatch fails before any element is compared; two empty lists match.
            var count = first.Count;
            if (second.Count != count)
                return false;

            for (var i = 0; i < count; i++)
            {
                if (!MatchSdkServerEndpoint(first[i], second[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Delegates non-null pairs to the SDK's IsEqual; as with the other Match helpers, two
        /// nulls match and one null does not.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static bool MatchSdkUserTokenPolicy([CanBeNull] UserTokenPolicy first, [CanBeNull] UserTokenPolicy second)
        {
            if (first == null || second == null)
                return ReferenceEquals(first, second);

            return first.IsEqual(second);
        }

        /// <summary>
        /// Compared in order like the endpoint collection, so reordered token policies make the
        /// owning endpoints differ.
        /// </summary>
        private static bool MatchSdkUserTokenPolicyCollection([CanBeNull] IList<UserTokenPolicy> first,
            [CanBeNull] IList<UserTokenPolicy> second)
        {
            if (first == null || second == null)
                return ReferenceEquals(first, second);

            var count = first.Count;
            if (second.Count != count)
                return false;

            for (var i = 0; i < count; i++)
            {
                if (!MatchSdkUserTokenPolicy(first[i], second[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Formats the nonce as hyphen-separated hex byte pairs: bytes 0x0A and 0xFF become
        /// "0A-FF", and an empty array becomes an empty string.
        /// </summary>
        [NotNull]
        private static string ServerNonceToString([NotNull] byte[] serverNonce)
        {
            RequiresNotNull(serverNonce, nameof(serverNonce));
            Contract.Ensures(Contract.Result<string>() != null);

            return BitConverter.ToString(serverNonce);
        }

        /// <summary>
        /// Maps an SDK user token policy to a token info policy keyed by a token type URI; null
        /// input gives null.
        /// </summary>
        [CanBeNull]
        private static TokenInfoPolicy TokenInfoPolicyFromSdk([CanBeNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            if (sdkUserTokenPolicy == null)
                return null;

            TokenInfoPolicy tokenInfoPolicy = null;
            // Anonymous gets an empty type, user name and certificate get fixed token-profile
            // URIs, and an issued token uses the policy's own IssuedTokenType, or empty if that is
            // null.
            switch (sdkUserTokenPolicy.TokenType)
            {
                case UserTokenType.Anonymous:
                    tokenInfoPolicy = new TokenInfoPolicy("");
                    break;
                case UserTokenType.UserName:
                    tokenInfoPolicy = new TokenInfoPolicy(
                        "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0");
                    break;
                case UserTokenType.Certificate:
                    tokenInfoPolicy = new TokenInfoPolicy(
                        "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0");
                    break;
                case UserTokenType.IssuedToken:
                    tokenInfoPolicy = new TokenInfoPolicy(sdkUserTokenPolicy.IssuedTokenType ?? "");
                    break;
            }

            // A token type not listed above leaves the policy null, and null is returned without
            // setting the principal name.
            if (tokenInfoPolicy == null)
                return null;

            // The issuer endpoint URL becomes the service principal name, with null mapped to an
            // empty string.
            tokenInfoPolicy.ServicePrincipalName = sdkUserTokenPolicy.IssuerEndpointUrl ?? "";
            return tokenInfoPolicy;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckSdkAuthenticationToken([CanBeNull] NodeId sdkAuthenticationToken)
        {
            RequiresNotNullState(InternalClientEngine,
                Resource1.UAClientSessionBase_CheckSdkAuthenticationToken_InternalClientEngineNotSet);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckSdkClientSoftwareCertificateResults([NotNull] StatusCodeCollection sdkResults,
            [NotNull] DiagnosticInfoCollection sdkDiagnosticInfos, [NotNull] ResponseHeader sdkResponseHeader,
            [NotNull] SignedSoftwareCertificateCollection sdkCertificates)
        {
            RequiresNotNull(sdkResults, nameof(sdkResults));
            RequiresNotNull(sdkDiagnosticInfos, nameof(sdkDiagnosticInfos));
            RequiresNotNull(sdkResponseHeader, nameof(sdkResponseHeader));
            RequiresNotNull(sdkCertificates, nameof(sdkCertificates));
        }

        /// <summary>
        /// Only logs; never rejects the negotiated sizes.
        /// </summary>
        private void CheckSdkMaxRequestMessageSize(uint maxRequestMessageSize, uint maxResponseMessageSize)
        {
            // A zero response limit leaves the request size up to the server; returning here also
            // avoids comparing against a zero limit, which would flag every request size.
            if (maxResponseMessageSize == 0)
            {
                UAEngineEventSource.Log.MaxRequestMessageSizeDeterminedByServer(EndpointDescriptor.UrlString,
                    maxRequestMessageSize);
                return;
            }

            // Warns when the request limit exceeds five times the response limit; the float
            // multiplication cannot overflow uint. For example, response 65536 gives a threshold
            // of 327680, so a request limit of 400000 is logged.
            if (maxRequestMessageSize > maxResponseMessageSize * 5f)
                UAEngineEventSource.Log.MaxRequestMessageSizeUnusuallyLargeRelative(EndpointDescriptor.UrlString,
                    maxRequestMessageSize, maxResponseMessageSize);
        }

        /// <summary>
        /// Only logs; the requested value is still used.
        /// </summary>
        private void CheckSdkRequestedSessionTimeout(uint millisecondsRequestedSessionTimeout)
        {
            // The two bounds are 5000 ms and 1800000 ms, that is 5 seconds and 30 minutes; both
            // checks are independent, though no value can trip both.
            if (millisecondsRequestedSessionTimeout < 5000)
                UAEngineEventSource.Log.RequestedSessionTimeoutUnusuallyShort(EndpointDescriptor.UrlString,
                    millisecondsRequestedSessionTimeout);

            if (millisecondsRequestedSessionTimeout > 1800000)
                UAEngineEventSource.Log.RequestedSessionTimeoutUnusuallyLong(EndpointDescriptor.UrlString,
                    millisecondsRequestedSessionTimeout);
        }

        /// <summary>
        /// Checks the session timeout the server granted against the one asked for; only the
        /// minimum check can fail the connect, the rest just log.
        /// </summary>
        private void CheckSdkRevisedSessionTimeout(double millisecondsRevisedSessionTimeout,
            uint millisecondsRequestedSessionTimeout)
        {
            // Exact comparison of a double with a uint; any revision at all, even one of 1 ms, is
            // logged.
            if (millisecondsRevisedSessionTimeout != millisecondsRequestedSessionTimeout)
                UAEngineEventSource.Log.RevisedSessionTimeoutDifferent(EndpointDescriptor.UrlString,
                    millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout);

            double shortestAllowedRevisedSessionTimeout = ClientSessionParameters.ShortestAllowedRevisedSessionTimeout;
            // Logs first and then throws, so the failure is visible both in the event log and to
            // the caller of the connect.
            if (millisecondsRevisedSessionTimeout < shortestAllowedRevisedSessionTimeout)
            {
                var urlString = EndpointDescriptor.UrlString;
                UAEngineEventSource.Log.RevisedSessionTimeoutBelowMinimum(urlString,
                    millisecondsRevisedSessionTimeout, shortestAllowedRevisedSessionTimeout);
                throw UAClientEngineException.Create(2202, null,
                    urlString, millisecondsRevisedSessionTimeout, shortestAllowedRevisedSessionTimeout);
            }

            if (millisecondsRevisedSessionTimeout < 5000)
                UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyShort(EndpointDescriptor.UrlString,
                    millisecondsRevisedSessionTimeout);

            // Returning here skips the extended check, so a very long timeout is logged once as
            // unusually long rather than twice.
            if (millisecondsRevisedSessionTimeout > 1800000)
            {
                UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyLong(EndpointDescriptor.UrlString,
                    millisecondsRevisedSessionTimeout);
                return;
            }

            // Flags a large upward revision only above 10000 ms and more than five times the
            // request. For example, requested 3000 and revised 20000: 20000 > 10000 and 20000 >
            // 15000, so it is logged; with requested 0 any revision above 10000 is flagged.
            if (millisecondsRevisedSessionTimeout > 10000
                && millisecondsRevisedSessionTimeout > 5f * millisecondsRequestedSessionTimeout)
                UAEngineEventSource.Log.RevisedSessionTimeoutUnusuallyExtended(EndpointDescriptor.UrlString,
                    millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout);
        }

        private void CheckSdkServerEndpoints([NotNull] EndpointDescriptionCollection sdkServerEndpoints,
            [CanBeNull] EndpointDescriptionCollection sdkEndpointsFromDiscovery)
        {
            RequiresNotNull(sdkServerEndpoints, nameof(sdkServerEndpoints));
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckSdkServerSignature([NotNull] SignatureData sdkServerSignature)
        {
            RequiresNotNull(sdkServerSignature, nameof(sdkServerSignature));
        }

        /// <summary>
        /// Validates the arguments of a newly created SDK session: configured endpoint description
        /// and session id must be present and the internal client engine must be set.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        private void CheckSdkSession([NotNull] ToolkitSession sdkSession,
            [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
            [CanBeNull] EndpointDescriptionCollection sdkEndpointDescriptionCollection,
            [NotNull] ConfiguredEndpoint sdkConfiguredEndpoint, bool updateBeforeConnect, [NotNull] string sessionName,
            uint millisecondsSessionTimeout, [CanBeNull] IUserIdentity sdkUserIdentity,
            [CanBeNull] IList<string> preferredLocales)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkApplicationConfiguration, nameof(sdkApplicationConfiguration));
            RequiresNotNull(sdkConfiguredEndpoint, nameof(sdkConfiguredEndpoint));
            Contract.Requires<ArgumentException>(sdkConfiguredEndpoint.Description != null);
            RequiresNotNull(sessionName, nameof(sessionName));
            Contract.Requires<ArgumentException>(sdkSession.SessionId != null);
            RequiresNotNullState(InternalClientEngine, Resource1.UAClientSessionBase_CheckSdkSession_InternalClientEngineNull);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckSdkSessionId([CanBeNull] NodeId sdkSessionId)
        {
            RequiresNotNullState(InternalClientEngine,
                Resource1.UAClientSessionBase_CheckSdkSessionId_InternalClientEngineNotSet);
        }

        /// <summary>
        /// Requires the configured endpoint to have a description and the internal client engine to
        /// be set before the server nonce is examined.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckServerNonce([CanBeNull] byte[] serverNonce, [NotNull] ConfiguredEndpoint sdkConfiguredEndpoint)
        {
            RequiresNotNull(sdkConfiguredEndpoint, nameof(sdkConfiguredEndpoint));
            Contract.Requires(sdkConfiguredEndpoint.Description != null);
            RequiresNotNullState(InternalClientEngine,
                Resource1.UAClientSessionBase_CheckServerNonce_InternalClientEngineNotSet);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CheckSdkServerSoftwareCertificates(
            [NotNull] SignedSoftwareCertificateCollection sdkServerSoftwareCertificates,
            [NotNull] List<SoftwareCertificate> sdkValidatedSoftwareCertificates,
            [NotNull] EndpointDescriptionCollection sdkServerEndpoints)
        {
            RequiresNotNull(sdkServerSoftwareCertificates, nameof(sdkServerSoftwareCertificates));
            RequiresNotNull(sdkValidatedSoftwareCertificates, nameof(sdkValidatedSoftwareCertificates));
            RequiresNotNull(sdkServerEndpoints, nameof(sdkServerEndpoints));
        }

        /// <summary>
        /// Shows the endpoint-domain control with a validator that always accepts and returns the
        /// dialog result; requires a client engine and a user-interactive process.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private DialogResult AllowEndpointDomainNotification([NotNull] string endpointUrl, [NotNull] string domains)
        {
            RequiresNotNull(endpointUrl, nameof(endpointUrl));
            RequiresNotNull(domains, nameof(domains));
            RequiresNotNullState(ClientEngine, Resource1.UAClientSessionBase_UserAllowEndpointDomain_ClientEngineNull);
            Contract.Requires<InvalidOperationException>(Environment.UserInteractive);

            // The choice key reported by the dialog is not used afterwards.
            string choiceKey;
            using (var allowEndpointDomainControl = new AllowEndpointDomainControl())
            {
                allowEndpointDomainControl.EndpointUrl = endpointUrl;
                allowEndpointDomainControl.Domains = domains;

                var centerOverControl = true;
                return ModalDialog.Default.ShowControlModeless(
                    allowEndpointDomainControl,
                    delegate { return true; },
                    "OPC UA Client Engine",
                    centerOverControl,
                    false,
                    "https://help.example/article/what-is-domain-mismatch-in-endpoint-url",
                    out choiceKey
                );
            }
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private ConfiguredEndpointCollection CreateSdkConfiguredEndpointCollection()
        {
            return null;
        }

        /// <summary>
        /// Releases an SDK session record; detaching the keep-alive handler is the step performed
        /// here.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DestroySdkSession([NotNull] UASessionRecord sessionRecord)
        {
            RequiresNotNull(sessionRecord, nameof(sessionRecord));

            // We need to remove the keep-alive handler before the Session's Dispose is called, otherwise the Session
            // will call OnKeepAlive one more time.
            try
            {
                ToolkitSession.RemoveKeepAliveCallback(sessionRecord.SdkSession, Session_KeepAlive);
            }
            catch (Exception exception)
            {
                // The exception is passed to the common handler and then traced with indentation;
                // this method does not rethrow it, so teardown continues even if detaching fails.
                OpcUtils.HandleExceptionInCatch(exception);
                Trace.TraceError("Exception ignored (1):");
                Trace.Indent();
                try
                {
                    Trace.TraceError(exception.ToString());
                }
                finally
                {
                    Trace.Unindent();
                }
            }
        }

        /// <summary>
        /// Interlocked.Increment makes concurrent connects get distinct numbers; the first call
        /// returns 1, and after int.MaxValue the counter wraps to int.MinValue.
        /// </summary>
        private static int NextConnectSequenceNumber()
        {
            return Interlocked.Increment(ref _lastConnectSequenceNumber);
        }

        /// <summary>
        /// Buffers a keep-alive notification in the bounded queue instead of handling it
        /// immediately.
        /// </summary>
        private void EnqueueSdkKeepAlive([NotNull] Opc.Ua.Client.Session sdkSession,
            [NotNull] Opc.Ua.Client.KeepAliveEventArgs sdkKeepAliveEventArgs)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkKeepAliveEventArgs, nameof(sdkKeepAliveEventArgs));

            var sdkKeepAliveEntry = new UAKeepAliveEntry(sdkSession, sdkKeepAliveEventArgs);
            try
            {
                // A full queue throws InvalidOperationException; the entry is then discarded and
                // only a warning is traced, so the caller is not told the notification was lost.
                _sdkKeepAliveQueue.Enqueue(sdkKeepAliveEntry);
            }
            catch (InvalidOperationException)
            {
                // The queue is full.
                Trace.TraceWarning("EnqueueSdkKeepAlive: The queue is full.");
            }
        }

        /// <summary>
        /// Used when the domain check cannot ask a user: the hook is informed and the endpoint is
        /// allowed anyway.
        /// </summary>
        private bool FallbackAllowEndpointDomain([NotNull] EndpointDescription sdkEndpointDescription)
        {
            RequiresNotNull(sdkEndpointDescription, nameof(sdkEndpointDescription));

            OnEndpointDomainCheckError(sdkEndpointDescription);
            return true;
        }

        /// <summary>
        /// The token function is called once, now, not each time an identity is needed; every
        /// identity the returned function creates wraps that same token.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private static Func<IUserIdentity> CreateSdkUserIdentityFunction([NotNull] Func<SecurityToken> securityTokenFunction)
        {
            RequiresNotNull(securityTokenFunction, nameof(securityTokenFunction));
            Contract.Ensures(Contract.Result<Func<IUserIdentity>>() != null);

            var securityToken = securityTokenFunction();
            return () => new UserIdentity(securityToken);
        }

        /// <summary>
        /// Returns a function that builds a parameterless UserIdentity on each call; the endpoint
        /// description is only checked for null.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private Func<IUserIdentity> CreateSdkUserIdentityFunction([NotNull] EndpointDescription sdkEndpointDescription)
        {
            RequiresNotNull(sdkEndpointDescription, nameof(sdkEndpointDescription));
            Contract.Ensures(Contract.Result<Func<IUserIdentity>>() != null);

            return () => new UserIdentity();
        }

        /// <summary>
        /// Converts the flag set to SDK security modes, one per set flag; no flags give an empty
        /// set, and all three flags give three modes.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private static HashSet<MessageSecurityMode> MakeSdkMessageSecurityModes(UAMessageSecurityModes messageSecurityModes)
        {
            Contract.Ensures(Contract.Result<HashSet<MessageSecurityMode>>() != null);

            var messageSecurityModesSet = new HashSet<MessageSecurityMode>();
            if ((messageSecurityModes & UAMessageSecurityModes.None) != 0)
                messageSecurityModesSet.Add(MessageSecurityMode.None);
            if ((messageSecurityModes & UAMessageSecurityModes.Sign) != 0)
                messageSecurityModesSet.Add(MessageSecurityMode.Sign);
            if ((messageSecurityModes & UAMessageSecurityModes.SignAndEncrypt) != 0)
                messageSecurityModesSet.Add(MessageSecurityMode.SignAndEncrypt);
            return messageSecurityModesSet;
        }

        /// <summary>
        /// Uses the configured session name if it is non-empty; otherwise builds one from the
        /// application's browse name and the machine name, such as "App(PC01)".
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [NotNull]
        private string MakeSessionName()
        {
            Contract.Ensures(Contract.Result<string>() != null);

            var name = ClientSessionParameters.SessionName;
            return string.IsNullOrEmpty(name)
                ? $"{ApplicationProduct.Default.BrowseName}({EnvironmentUtils.MachineName})"
                : name;
        }

        /// <summary>
        /// Starts connecting every non-null subscription and returns one master result to which
        /// each subscription's BeginConnect and EndConnect pair is added as a child.
        /// </summary>
        [NotNull]
        private IAsyncResult BeginConnectSubscriptions([NotNull] IEnumerable<UAClientSubscription> clientSubscriptions,
            [CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
        {
            RequiresNotNull(clientSubscriptions, nameof(clientSubscriptions));
            Contract.Ensures(Contract.Result<IAsyncResult>() != null);

            var asyncResult = new AsyncMasterResult(userCallback, stateObject);
            // Null entries are skipped, so a sequence holding only nulls still yields a valid
            // master result with no children.
            foreach (var clientSubscription in clientSubscriptions.Where(clientSubscription => clientSubscription != null))
                asyncResult.ChildBegin(clientSubscription.BeginConnect, clientSubscription.EndConnect);
            return asyncResult;
        }

        /// <summary>
        /// Closes the SDK session with SdkCloseTimeout, wrapping the call in a call log whose
        /// details record the timeout used.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CloseSdkSession([NotNull] ToolkitSession sdkSession)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));

            var closeTimeout = ClientSessionParameters.SdkCloseTimeout;
            var diagnostics = new CallLog(ClientDiagnosticResources.Log_CallMethodId);
            diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "timeout = {0}", closeTimeout);
            diagnostics.Do(() => sdkSession.Close(closeTimeout));
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private IUserIdentity OnSdkRenewUserIdentity([NotNull] Opc.Ua.Client.Session sdkSession,
            [CanBeNull] IUserIdentity sdkIdentity)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));

            return null;
        }

        /// <summary>
        /// Handles one keep-alive notification: decides whether its status is bad and reports
        /// either a keep-alive error or a normal keep-alive.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnSdkKeepAlive([NotNull] Opc.Ua.Client.Session sdkSession,
            [NotNull] Opc.Ua.Client.KeepAliveEventArgs sdkKeepAliveEventArgs)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkKeepAliveEventArgs, nameof(sdkKeepAliveEventArgs));

            var sdkServiceResult = sdkKeepAliveEventArgs.Status;
            var isBad = false;

            // The call log records the status before the check and the outcome afterwards; Details
            // is overwritten with the result once Do has run.
            var diagnostics = new CallLog(ClientDiagnosticResources.Log_CallMethodId);
            diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "status = \"{0}\"", sdkServiceResult);
            diagnostics.Do(() => isBad = ServiceResult.IsBad(sdkServiceResult));
            diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isBad);

            if (isBad)
            {
                // Setting SessionException raises the exception-change notification under the
                // state lock before the keep-alive error handler runs.
                SessionException = OpcUtils.MakeServiceResultException(
                    ClientMetadata.ResourceIdentifiers.OpcReportedBad, sdkServiceResult);
                string description = $"Session KeepAlive error: {sdkServiceResult}";
                // The description embeds the status text, for example "Session KeepAlive error: "
                // followed by the status.
                OnSessionKeepAliveError(SessionException, description);
            }
            else
            {
                // A good status does not clear SessionException; it only reports the keep-alive.
                OnSessionKeepAlive();
            }
        }

        /// <summary>
        /// Only traces publish errors; no session state changes.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sdkSession")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnSdkPublishError([NotNull] Opc.Ua.Client.Session sdkSession,
            [NotNull] Opc.Ua.Client.PublishErrorEventArgs sdkPublishErrorEventArgs)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkPublishErrorEventArgs, nameof(sdkPublishErrorEventArgs));
            Contract.Requires(sdkPublishErrorEventArgs.Status != null);

            var sdkServiceResult = sdkPublishErrorEventArgs.Status;
            // Too many publish requests and no subscription are treated as expected and traced as
            // warnings; every other status is traced as an error.
            var isExpected = (sdkServiceResult.Code == StatusCodes.BadTooManyPublishRequests)
                             || (sdkServiceResult.Code == StatusCodes.BadNoSubscription);
            if (isExpected)
                Trace.TraceWarning("PublishError (expected): " + sdkServiceResult);
            else
                Trace.TraceError("PublishError (not expected): " + sdkServiceResult);
        }

        /// <summary>
        /// Asks the user whether to accept a certificate and returns true only if the dialog result
        /// is Yes; needs a client engine and a user-interactive process.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool SdkUserAcceptCertificate([NotNull] ServiceResult sdkError, [NotNull] X509Certificate2 certificate)
        {
            RequiresNotNull(sdkError, nameof(sdkError));
            RequiresNotNull(certificate, nameof(certificate));
            RequiresNotNullState(ClientEngine, Resource1.UAClientSessionBase_SdkUserAcceptCertificate_ClientEngine_Null);
            Contract.Requires<InvalidOperationException>(Environment.UserInteractive);

            DialogResult dialogResult;
            using (var certificateDialog = OpcUtils.MakeDefaultApplicationIcon(CertificateDialog.Create()))
            {
                certificateDialog.Settings.Title = "OPC UA Client SDK";
                // The dialog is given a new certificate built from the raw bytes of the one
                // received.
                var sslCertificate = new X509Certificate2(certificate.RawData);
                dialogResult = certificateDialog.ShowModal(sslCertificate);
            }

            return dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Keep-alive event handler registered on the SDK session; it is the delegate
        /// DestroySdkSession removes.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void Session_KeepAlive([NotNull] Opc.Ua.Client.Session sdkSession,
            [NotNull] Opc.Ua.Client.KeepAliveEventArgs sdkKeepAliveEventArgs)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkKeepAliveEventArgs, nameof(sdkKeepAliveEventArgs));

            // Invoke returns false when the region is already occupied, so a keep-alive arriving
            // while another is still processed is skipped, not queued.
            var executed = _sdkKeepAliveRegion.Invoke(() => OnSdkKeepAlive(sdkSession, sdkKeepAliveEventArgs));
            if (!executed)
            {
                Trace.TraceWarning("OnSdkKeepAlive: Reentrancy.");
            }
        }

        /// <summary>
        /// Publish error event handler; forwards to OnSdkPublishError after the same argument
        /// checks.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void Session_PublishError([NotNull] Opc.Ua.Client.Session sdkSession,
            [NotNull] Opc.Ua.Client.PublishErrorEventArgs sdkPublishErrorEventArgs)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));
            RequiresNotNull(sdkPublishErrorEventArgs, nameof(sdkPublishErrorEventArgs));
            Contract.Requires(sdkPublishErrorEventArgs.Status != null);

            OnSdkPublishError(sdkSession, sdkPublishErrorEventArgs);
        }

        /// <summary>
        /// Renew-identity event handler; returns whatever OnSdkRenewUserIdentity returns, null
        /// included.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private IUserIdentity Session_RenewUserIdentity([NotNull] Opc.Ua.Client.Session sdkSession,
            [CanBeNull] IUserIdentity sdkIdentity)
        {
            RequiresNotNull(sdkSession, nameof(sdkSession));

            return OnSdkRenewUserIdentity(sdkSession, sdkIdentity);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool UserAllowEndpointDomain([NotNull] EndpointDescription sdkEndpointDescription)
        {
            RequiresNotNull(sdkEndpointDescription, nameof(sdkEndpointDescription));
            Contract.Requires<InvalidOperationException>(Environment.UserInteractive);

            return false;
        }

        /// <summary>
        /// Pairs an SDK session with one of its keep-alive event arguments so both can be queued
        /// together.
        /// </summary>
        private struct UAKeepAliveEntry
        {
            public UAKeepAliveEntry([NotNull] Opc.Ua.Client.Session sdkSession,
                [NotNull] Opc.Ua.Client.KeepAliveEventArgs sdkKeepAliveEventArgs)
                : this()
            {
                RequiresNotNull(sdkSession, nameof(sdkSession));
                RequiresNotNull(sdkKeepAliveEventArgs, nameof(sdkKeepAliveEventArgs));

                SdkSession = sdkSession;
                SdkKeepAliveEventArgs = sdkKeepAliveEventArgs;
            }

            [NotNull]
            public Opc.Ua.Client.KeepAliveEventArgs SdkKeepAliveEventArgs { get; private set; }

            [NotNull]
            public Opc.Ua.Client.Session SdkSession { get; private set; }

            [JetBrains.Annotations.UsedImplicitly]
            [ContractInvariantMethod]
            private void ObjectInvariant()
            {
                Contract.Invariant(SdkKeepAliveEventArgs != null);
                Contract.Invariant(SdkSession != null);
            }
        }
    }
}
