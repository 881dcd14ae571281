/*
 * Wraps the OPC UA SDK session to add client-side checks on incoming publish data and to link each
 * session to a client session object from the engine. The static Create overloads build the
 * session through SessionShim.Create, and the callback passed there sets ClientSession. Most
 * overrides read ClientSession and keep the base behavior when it is null.
 * CheckNotificationMessage screens each notification message by its sequence number and records
 * pending numbers in the subscription entry that the client session supplies. Each detected
 * problem increments a named counter on the client session and is logged to the event source only
 * on its first occurrence.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Utilities;

using Opc.Ua;
using Opc.Ua.Client;

using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

#endregion

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Shim to the SDK's session that is reverse-compatible to the pre-SDK session provided with the initial versions of the stack
    /// (version 1.02).
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    [SecurityCritical]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes", Justification = "OPC .NET API 2.0")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "OPC .NET API 2.0")]
    public class ToolkitSession : SessionShim
    {
        #region Private fields

        /// <summary>
        /// Set on the first Dispose call so the event handler is detached only once; later calls
        /// still reach base.Dispose.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created with the object and never reassigned; ObjectInvariant asserts that it stays
        /// non-null.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UInt32, ToolkitSubscriptionEntry> _subscriptionEntryDictionary = new Dictionary<UInt32, ToolkitSubscriptionEntry>();

        /// <summary>
        /// The argument checks run after the base constructor, because C# executes the base
        /// initializer first, so the base already holds the arguments before they are validated.
        /// The client certificate may be null.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        public ToolkitSession(
            [NotNull] ITransportChannel channel,
            [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            [CanBeNull] System.Security.Cryptography.X509Certificates.X509Certificate2 clientCertificate)
            : base(channel, configuration, endpoint, clientCertificate)
        {
            ContractUtils.RequiresNotNull(channel, "channel");
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
        }

        #endregion

        /// <summary>
        /// Builds a session from an existing SDK session and passes copyEventHandlers to the base
        /// unchanged. As in the other constructor, the null checks run only after the base
        /// constructor has returned.
        /// </summary>
        public ToolkitSession(
            [NotNull] ITransportChannel channel,
            [NotNull] Session template,
            bool copyEventHandlers)
            : base(channel, template, copyEventHandlers)
        {
            ContractUtils.RequiresNotNull(channel, "channel");
            ContractUtils.RequiresNotNull(template, "template");
        }

        /// <summary>
        /// Builds the session through SessionShim.Create&lt;ToolkitSession&gt; and passes the other
        /// arguments on unchanged. The last argument is a callback that casts the new shim to
        /// ToolkitSession and stores clientSession in it, which links the session to the engine's
        /// client session.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "OPC .NET API 2.0")]
        [NotNull]
        public static ToolkitSession Create(
            [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            [NotNull] string sessionName,
            uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] UAClientSessionBase clientSession)
        {
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
            ContractUtils.RequiresNotNull(sessionName, "sessionName");
            ContractUtils.RequiresNotNull(clientSession, "clientSession");

            ContractUtils.EnsuresNotNullResult<ToolkitSession>();

            return SessionShim.Create<ToolkitSession>(
                configuration,
                endpoint,
                updateBeforeConnect,
                sessionName,
                millisecondsSessionTimeout,
                identity,
                preferredLocales,
                shim => ((ToolkitSession) shim).ClientSession = clientSession);
        }

        /// <summary>
        /// Same as the overload above, plus checkDomain and domainCheckError, which are handed to
        /// SessionShim.Create. Unlike identity and preferredLocales, domainCheckError must not be
        /// null.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", MessageId = "System.String.Compare(System.String,System.String,System.StringComparison)", Justification = "OPC .NET API 2.0")]
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        public static ToolkitSession Create(
            [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            [NotNull] string sessionName,
            uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] Action<EndpointDescription> domainCheckError,
            [NotNull] UAClientSessionBase clientSession)
        {
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
            ContractUtils.RequiresNotNull(sessionName, "sessionName");
            ContractUtils.RequiresNotNull(clientSession, "clientSession");
            ContractUtils.RequiresNotNull(domainCheckError, "domainCheckError");

            ContractUtils.EnsuresNotNullResult<ToolkitSession>();

            return SessionShim.Create<ToolkitSession>(
                configuration,
                endpoint,
                updateBeforeConnect,
                checkDomain,
                sessionName,
                millisecondsSessionTimeout,
                identity,
                preferredLocales,
                domainCheckError,
                shim => ((ToolkitSession) shim).ClientSession = clientSession);
        }

        /// <summary>
        /// Uses half the uint range as the tolerance. For any two distinct numbers, exactly one
        /// then counts as past the other, except when they are exactly 2^31 apart, where both do.
        /// </summary>
        public static bool IsPastSequenceNumber(uint sequenceNumber, uint lastSequenceNumber)
        {
            return IsPastSequenceNumber(sequenceNumber, lastSequenceNumber, uint.MaxValue / 2);
        }

        /// <summary>
        /// Returns true when lastSequenceNumber equals sequenceNumber or lies up to uint.MaxValue
        /// minus sequenceNumberTolerance steps after it, counting modulo 2^32; that is,
        /// sequenceNumber is not newer. With the default tolerance, (5, 10) gives true and (10, 5)
        /// gives false.
        /// </summary>
        public static bool IsPastSequenceNumber(uint sequenceNumber, uint lastSequenceNumber, uint sequenceNumberTolerance)
        {
            // Below the tolerance, the window from sequenceNumber to sequenceNumber plus (MaxValue
            // minus tolerance) cannot wrap, so one range test is enough. The sum stays within uint
            // because sequenceNumber is smaller than the tolerance.
            if (sequenceNumber < sequenceNumberTolerance)
                return sequenceNumber <= lastSequenceNumber
                    && lastSequenceNumber < sequenceNumber + (uint.MaxValue - sequenceNumberTolerance) + 1;

            // Otherwise the window wraps past zero and splits in two: numbers from sequenceNumber
            // upward, and wrapped numbers below sequenceNumber minus the tolerance. Example with
            // the default tolerance: sequenceNumber 4294967290 and lastSequenceNumber 3 give 3 <
            // 2147483643, so the result is true.
            return lastSequenceNumber < sequenceNumber - sequenceNumberTolerance || lastSequenceNumber >= sequenceNumber;
        }

        #region Properties

        /// <summary>
        /// Client session the session belongs to.
        /// </summary>
        [CanBeNull]
        public UAClientSessionBase ClientSession { get; internal set; }

        /// <summary>
        /// Convenience property, redirecting to the <see cref="ClientSession"/> property's <see cref="UAClientSessionBase.ClientEngine"/>.
        /// </summary>
        [CanBeNull]
        protected UAClientEngine ClientEngine
        {
            // Null whenever ClientSession has not been set, so callers must check the result.
            get { return this.ClientSession != null ? this.ClientSession.ClientEngine : null; }
        }

        #endregion

        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        protected override void Dispose(bool disposing)
        {
            // Detaches the SubscriptionsChanged handler only on the first call; base.Dispose runs
            // on every call and receives the disposing flag unchanged.
            if (!_disposed)
            {
                this.SubscriptionsChanged -= this.OnSubscriptionsChanged;
            }

            _disposed = true;
            base.Dispose(disposing);
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "BaseLib")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        protected override bool CheckNotificationMessage(
            [NotNull]NotificationMessage notificationMessage,
            uint subscriptionId,
            uint retransmitSequenceNumber)
        {
            // Runs the base check first, and a message the base rejects is not examined here. The
            // extra checks apply only when a client session is attached and its parameters enable
            // them; otherwise whatever the base accepted is accepted.
            if (!base.CheckNotificationMessage(notificationMessage, subscriptionId, retransmitSequenceNumber))
                return false;

            if (this.ClientSession == null)
                return true;

            if (!this.ClientSession.ClientSessionParameters.CheckNotificationMessage)
                return true;

            uint sequenceNumber = notificationMessage.SequenceNumber;
            // A message without notification data is a keep-alive; this flag later decides whether
            // its sequence number is recorded as pending.
            bool hasData = notificationMessage.NotificationData != null && notificationMessage.NotificationData.Count != 0;
            // A non-zero retransmitSequenceNumber marks a reply to a republish request, and that
            // reply must carry exactly the requested number.
            bool isRetransmission = retransmitSequenceNumber != 0;

            if (sequenceNumber == 0)
            {
                // A message with sequence number zero, no publish time and no data is counted as
                // empty rather than as a zero sequence number. The early return keeps it out of
                // the SequenceNumberZero counter below.
                if (notificationMessage.PublishTime == DateTime.MinValue && !hasData)
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    // Increment returns the updated count on this client session. Logging only at
                    // 1 or less writes the event once, while later occurrences are only counted;
                    // every counter in this class follows this pattern.
                    int count = this.ClientSession.Counters.Increment("NotificationMessageEmpty");
                    if (count <= 1)
                        UAEngineEventSource.Log.NotificationMessageEmpty(endpointUrl, subscriptionId);
                    return false;
                }
            }

            // Any other message numbered zero is rejected; a zero that reaches this point has a
            // publish time or data.
            if (sequenceNumber == 0)
            {
                var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                int count = this.ClientSession.Counters.Increment("SequenceNumberZero");
                if (count <= 1)
                    UAEngineEventSource.Log.SequenceNumberZero(endpointUrl, subscriptionId);
                return false;
            }

            // Fetched only after ClientSession was found non-null, which
            // GetToolkitSubscriptionEntry requires.
            ToolkitSubscriptionEntry toolkitSubscriptionEntry = this.GetToolkitSubscriptionEntry(subscriptionId);

            // Do not update PendingMessages if the message is a KeepAlive message.
            bool update = hasData;

            // A retransmitted message is only compared with the requested number and skips the
            // reuse check. Example: a request for 7 answered with 7 passes; an answer of 8 is
            // counted as SequenceNumberNotAsRequested and rejected.
            if (isRetransmission)
            {
                // This is retransmission.
                if (sequenceNumber != retransmitSequenceNumber)
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    int count = this.ClientSession.Counters.Increment("SequenceNumberNotAsRequested");
                    if (count <= 1)
                        UAEngineEventSource.Log.SequenceNumberNotAsRequested(endpointUrl, sequenceNumber, retransmitSequenceNumber, subscriptionId);
                    return false;
                }
            }
            else
            {
                // Not a retransmission. Check sequence number.

                if (toolkitSubscriptionEntry.IsSequenceNumberReused(sequenceNumber))
                {
                    // A non-retransmitted message whose number the subscription entry reports as
                    // already used is rejected.
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    int count = this.ClientSession.Counters.Increment("SequenceNumberReused");
                    if (count <= 1)
                        UAEngineEventSource.Log.SequenceNumberReused(endpointUrl, sequenceNumber, subscriptionId);
                    return false;
                }
            }

            if (update)
            {
                // Records the number of a message that carries data, together with the
                // retransmission flag. If the entry's pending list is full, this returns false;
                // the overflow is logged with the limit, but the message is not rejected.
                if (!toolkitSubscriptionEntry.RecordPendingSequenceNumber(sequenceNumber, isRetransmission))
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    int count = this.ClientSession.Counters.Increment("PendingMessageListOverflow");
                    if (count <= 1)
                        UAEngineEventSource.Log.PendingMessageListOverflow(endpointUrl, subscriptionId, toolkitSubscriptionEntry.PendingMessagesLimit, sequenceNumber);
                }
            }

            // Reached for every message that passed the checks, including one whose pending number
            // could not be recorded.
            return true;
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override bool CheckServerCertificate(
            [CanBeNull] byte[] serverCertificateData,
            [NotNull] ConfiguredEndpoint endpoint)
        {
            // Accept missing certificates if SecurityMode is None and the end user token is anonymous or not specified.
            // Otherwise, perform all certificate checks.
            if (endpoint.Description.SecurityMode == MessageSecurityMode.None)
            {
                // With no message security, a missing token policy or an anonymous token skips all
                // certificate checks, even when serverCertificateData is null. Any other token
                // type or security mode goes to the base check.
                if (endpoint.SelectedUserTokenPolicy == null || endpoint.SelectedUserTokenPolicy.TokenType == UserTokenType.Anonymous)
                {
                    return true;
                }
            }

            return base.CheckServerCertificate(serverCertificateData, endpoint);
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        protected override SignedSoftwareCertificateCollection GetSoftwareCertificates()
        {
            // Returns the base collection as is; the override only adds the non-null
            // postcondition.
            SignedSoftwareCertificateCollection collection = base.GetSoftwareCertificates();
            ContractUtils.EnsuresNotNullResult<SignedSoftwareCertificateCollection>();
            return collection;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SecurityCritical]
        protected override void OnPublishResponseSubscriptionIdUnknown(
            [NotNull] NotificationMessage notificationMessage, uint subscriptionId)
        {
            // The base handling runs first and runs whether or not ClientSession is set; only the
            // counting and logging need the client session.
            base.OnPublishResponseSubscriptionIdUnknown(notificationMessage, subscriptionId);

            if (this.ClientSession == null)
                return;

            int count = this.ClientSession.Counters.Increment("PublishResponseSubscriptionIdUnknown");
            if (count <= 1)
            {
                var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                uint sequenceNumber = notificationMessage.SequenceNumber;
                UAEngineEventSource.Log.PublishResponseSubscriptionIdUnknown(endpointUrl, subscriptionId, sequenceNumber);
            }
        }

        #region Private methods

        [NotNull]
        private ToolkitSubscriptionEntry GetToolkitSubscriptionEntry(uint subscriptionId)
        {
            // Fails the state contract if no client session is attached; otherwise the client
            // session looks the entry up by subscription id.
            ContractUtils.RequiresNotNullState(this.ClientSession, "ClientSession must not be null in GetToolkitSubscriptionEntry.");

            ContractUtils.EnsuresNotNullResult<ToolkitSubscriptionEntry>();
            return this.ClientSession.GetToolkitSubscriptionEntry(subscriptionId);
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_subscriptionEntryDictionary != null);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        private void OnNotificationAcknowledgeError(
            [NotNull] ServiceResult serviceResult,
            [NotNull] SubscriptionAcknowledgement acknowledgement)
        {
            // Only checks its arguments and that a client session is attached; it takes no further
            // action.
            ContractUtils.RequiresNotNull(serviceResult, "serviceResult");
            ContractUtils.RequiresNotNull(acknowledgement, "acknowledgement");
            ContractUtils.RequiresNotNullState(this.ClientSession, Resource1.ToolkitSession_OnNotificationAcknowledgeError_ClientSessionNull);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        private void OnSubscriptionsChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
        {
            // Only checks that a sender is given and that Subscriptions is set; it takes no
            // further action.
            ContractUtils.RequiresNotNull(sender, "sender");
            Contract.Requires(this.Subscriptions != null);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        private void ToolkitInitialize()
        {
            // Attaches the OnSubscriptionsChanged handler that Dispose removes on its first call.
            this.SubscriptionsChanged += this.OnSubscriptionsChanged;
        }

        #endregion
    }
}
