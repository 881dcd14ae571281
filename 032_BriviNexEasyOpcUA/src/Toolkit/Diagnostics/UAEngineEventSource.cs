/*
 * Defines the engine's named event source and exposes one shared static instance of it through
 * Log. The class has one internal method for each engine situation it reports. Every method first
 * states its argument preconditions through ContractUtils and Code Contracts. Only the five
 * methods for engine connect, disconnect and reconnection plan go on to call the inherited
 * RaiseLogEntry, passing a resource text, EventLogEntryType.Information and a fixed numeric id;
 * the rest end after their checks. The class keeps no per-instance fields of its own, so its
 * methods can be called in any order.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit.Diagnostics
{
    /// <summary>
    /// Eventing for the UA engine.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class UAEngineEventSource : NotifyingEventSource
    {
        /// <summary>
        /// The name of the event source.
        /// </summary>
        public const string Name = @"BriviNex-UAEngine";

        /// <summary>
        /// Initializes a new instance of the <see cref="UAEngineEventSource"/> class.
        /// </summary>
        public UAEngineEventSource()
            : base(Name)
        {
        }

        /// <summary>
        /// Singleton instance of this class for use in code within the engine.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        private static readonly UAEngineEventSource ALog =
            new UAEngineEventSource();

        /// <summary>
        /// Instance of this class for use by clients of the engine.
        /// </summary>
        [NotNull]
        public static UAEngineEventSource Log
        {
            // Returns ALog, which is created once when the type is initialized. Every caller of
            // Log therefore gets the same object, although the public constructor still lets other
            // code build separate instances that share the same Name.
            get
            {
                // States as a postcondition that the result is never null; ALog is readonly and
                // set by its initializer, which keeps this true for every call.
                ContractUtils.EnsuresNotNullResult<UAEngineEventSource>();
                // No lazy creation or locking is needed here, because the runtime's static field
                // initialization has already produced the instance before the getter can run.
                return ALog;
            }
        }

        /// <summary>
        /// Code Contracts object-invariant method; its body is empty, so the class states no
        /// invariant. UsedImplicitly tells JetBrains analysis that the contract tooling, not
        /// ordinary code, is what refers to it.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
        }

        /// <summary>
        /// Has only preconditions: discoveryEndpoint must not be null and index must be zero or
        /// greater. For example, index 0 satisfies the contract while -1 breaks it.
        /// </summary>
        internal void ApplicationDescriptionApplicationNameNullOrEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Same precondition pair as the other ApplicationDescription methods: a non-null
        /// discoveryEndpoint and a non-negative index; nothing further runs after the checks.
        /// </summary>
        internal void ApplicationDescriptionApplicationTypeClient([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Checks discoveryEndpoint for null, then requires index &gt;= 0; the checks run in that
        /// order.
        /// </summary>
        internal void ApplicationDescriptionApplicationTypeDiscoveryServer([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Adds hostName to the null checks. The index rule is stated last here, after both
        /// strings, unlike the methods that check index second.
        /// </summary>
        internal void ApplicationDescriptionApplicationUriHostNameInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string hostName)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(hostName, @"hostName");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// applicationUri must also be non-null; index stays bounded below by zero, so index 5
        /// passes and -2 does not.
        /// </summary>
        internal void ApplicationDescriptionApplicationUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string applicationUri)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(applicationUri, @"applicationUri");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Three preconditions: discoveryEndpoint and ipAddress non-null, index non-negative.
        /// </summary>
        internal void ApplicationDescriptionApplicationUriIPAddressInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string ipAddress)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(ipAddress, @"ipAddress");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Only the shared pair of checks runs: a non-null discoveryEndpoint and index &gt;= 0.
        /// </summary>
        internal void ApplicationDescriptionApplicationUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Precondition-only method with the same discoveryEndpoint and index rules as its
        /// neighbours.
        /// </summary>
        internal void ApplicationDescriptionDiscoveryUrlsEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Requires a non-null discoveryEndpoint and a non-negative index, and does nothing after
        /// these checks.
        /// </summary>
        internal void ApplicationDescriptionDiscoveryUrlsNull([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Same two preconditions; keeping the parameter list identical to the other
        /// ApplicationDescription methods means callers pass the same pair of values everywhere.
        /// </summary>
        internal void ApplicationDescriptionProductUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Both endpoint and authenticationToken must be non-null; there is no index argument, so
        /// no range rule applies.
        /// </summary>
        internal void AuthenticationTokenDuplicate([NotNull] string endpoint, [NotNull] string authenticationToken)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(authenticationToken, @"authenticationToken");
        }

        /// <summary>
        /// Single precondition: endpoint must not be null.
        /// </summary>
        internal void AuthenticationTokenNull([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// notificationSequenceNumber is a uint, so it cannot be negative and carries no range
        /// check; only endpoint is constrained.
        /// </summary>
        internal void AvailableSequenceNumbersEmpty([NotNull] string endpoint, uint notificationSequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null. The three sequence and subscription values are uint, so the
        /// type alone keeps them at zero or above.
        /// </summary>
        internal void AvailableSequenceNumberAlreadyAcknowledged([NotNull] string endpoint, uint availableSequenceNumber, uint subscriptionId, uint notificationSequenceNumber, int acknowledgedMessagesLimit)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(acknowledgedMessagesLimit, @"acknowledgedMessagesLimit");
        }

        /// <summary>
        /// Only endpoint is checked; the three uint arguments take any value from 0 to
        /// uint.MaxValue.
        /// </summary>
        internal void AvailableSequenceNumberUnknown([NotNull] string endpoint, uint availableSequenceNumber, uint subscriptionId, uint notificationSequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// All four strings are checked for null in parameter order, subjectName first and
        /// productUri last.
        /// </summary>
        internal void ClientCertificateParameters([NotNull] string subjectName, [NotNull] string applicationName, [NotNull] string applicationUri, [NotNull] string productUri)
        {
            ContractUtils.RequiresNotNull(subjectName, @"subjectName");
            ContractUtils.RequiresNotNull(applicationName, @"applicationName");
            ContractUtils.RequiresNotNull(applicationUri, @"applicationUri");
            ContractUtils.RequiresNotNull(productUri, @"productUri");
        }

        /// <summary>
        /// Requires a non-null endpoint; resultCount and certificateCount are ints with no range
        /// check, unlike the index arguments in the discovery methods.
        /// </summary>
        internal void ClientSoftwareCertificateIncorrectResultCount([NotNull] string endpoint, int resultCount, int certificateCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and error must be non-null. index has no lower-bound check here, so -1 is
        /// accepted by the contract, in contrast to the discovery methods.
        /// </summary>
        internal void ClientSoftwareCertificateRejectedByServer([NotNull] string endpoint, [NotNull] string error, int index)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// section and type are both required non-null; the method takes no numeric arguments.
        /// </summary>
        internal void ConfigurationCastFailure([NotNull] string section, [NotNull] string type)
        {
            ContractUtils.RequiresNotNull(section, @"section");
            ContractUtils.RequiresNotNull(type, @"type");
        }

        /// <summary>
        /// Requires non-null section and error strings.
        /// </summary>
        internal void ConfigurationSectionErrors([NotNull] string section, [NotNull] string error)
        {
            ContractUtils.RequiresNotNull(section, @"section");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Only endpoint is checked; notificationDataIndex is an int with no non-negative rule in
        /// this method.
        /// </summary>
        internal void DataChangeNotificationMonitoredItemsEmpty([NotNull] string endpoint, uint subscriptionId, int notificationDataIndex, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Shares the discovery precondition pair with the ApplicationDescription methods:
        /// discoveryEndpoint non-null, index &gt;= 0.
        /// </summary>
        internal void EndpointDescriptionApplicationTypeClient([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// discoveryEndpoint must not be null and index must be zero or greater.
        /// </summary>
        internal void EndpointDescriptionApplicationUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Same two preconditions, and nothing runs after them.
        /// </summary>
        internal void EndpointDescriptionDiscoveryUrlsEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Requires a non-null discoveryEndpoint and a non-negative index.
        /// </summary>
        internal void EndpointDescriptionDiscoveryUrlsNull([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Precondition-only, using the discoveryEndpoint and index rules.
        /// </summary>
        internal void EndpointDescriptionEndpointUrlEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Largest check list in the class: index is checked right after discoveryEndpoint, then
        /// four more strings are checked for null in parameter order, ending with localName.
        /// </summary>
        internal void EndpointDescriptionEndpointUrlHostNotInCertificate([NotNull] string discoveryEndpoint, int index, [NotNull] string endpointUrl, [NotNull] string hostName, [NotNull] string domains, [NotNull] string localName)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
            ContractUtils.RequiresNotNull(endpointUrl, @"endpointUrl");
            ContractUtils.RequiresNotNull(hostName, @"hostName");
            ContractUtils.RequiresNotNull(domains, @"domains");
            ContractUtils.RequiresNotNull(localName, @"localName");
        }

        /// <summary>
        /// endpointUrl is checked for null after the index rule; index 0 is the smallest accepted
        /// value.
        /// </summary>
        internal void EndpointDescriptionEndpointUrlInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string endpointUrl)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
            ContractUtils.RequiresNotNull(endpointUrl, @"endpointUrl");
        }

        /// <summary>
        /// Requires a non-null discoveryEndpoint and index &gt;= 0.
        /// </summary>
        internal void EndpointDescriptionEndpointUrlNull([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Two separate indexes, each bounded below by zero. For example, endpointIndex 2 with
        /// tokenIndex 0 passes, while tokenIndex -1 breaks the contract even when endpointIndex is
        /// valid.
        /// </summary>
        internal void EndpointDescriptionIssuedTokenTypeEmpty([NotNull] string discoveryEndpoint, int endpointIndex, int tokenIndex)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(endpointIndex >= 0);
            Contract.Requires(tokenIndex >= 0);
        }

        /// <summary>
        /// Same discoveryEndpoint and index preconditions as the other EndpointDescription methods.
        /// </summary>
        internal void EndpointDescriptionSecurityModeInvalid([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Requires discoveryEndpoint non-null and index non-negative.
        /// </summary>
        internal void EndpointDescriptionSecurityPolicyUriEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// policyUri must be non-null, in addition to the usual discoveryEndpoint and index rules.
        /// </summary>
        internal void EndpointDescriptionSecurityPolicyUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string policyUri)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
            ContractUtils.RequiresNotNull(policyUri, @"policyUri");
        }

        /// <summary>
        /// length has the same lower bound as index, so a length of 0 is accepted and only negative
        /// values break the contract.
        /// </summary>
        internal void EndpointDescriptionServerCertificateInvalid([NotNull] string discoveryEndpoint, int index, int length)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
            Contract.Requires(length >= 0);
        }

        /// <summary>
        /// Checks discoveryEndpoint for null and index for a non-negative value.
        /// </summary>
        internal void EndpointDescriptionServerNullOrEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// Precondition-only method with the standard discovery pair.
        /// </summary>
        internal void EndpointDescriptionTransportProfileUriEmpty([NotNull] string discoveryEndpoint, int index)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
        }

        /// <summary>
        /// This method's third argument is also named policyUri and is checked for null, after the
        /// index rule.
        /// </summary>
        internal void EndpointDescriptionTransportProfileUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string policyUri)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(index >= 0);
            ContractUtils.RequiresNotNull(policyUri, @"policyUri");
        }

        /// <summary>
        /// count must be zero or greater, so an empty candidate set reported as 0 is allowed.
        /// discoveryEndpoint and report must be non-null.
        /// </summary>
        internal void EndpointSelectionCandidateReport([NotNull] string discoveryEndpoint, int count, [NotNull] string report)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            Contract.Requires(count >= 0);
            ContractUtils.RequiresNotNull(report, @"report");
        }

        /// <summary>
        /// name and data are both required to be non-null.
        /// </summary>
        internal void EngineApplicationInfo([NotNull] string name, [NotNull] string data)
        {
            ContractUtils.RequiresNotNull(name, @"name");
            ContractUtils.RequiresNotNull(data, @"data");
        }

        /// <summary>
        /// Single precondition: error must not be null.
        /// </summary>
        internal void EngineConnectFailure([NotNull] string error)
        {
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Takes no arguments and so states no preconditions.
        /// </summary>
        internal void EngineConnecting()
        {
            // Passes the resource text unformatted, with Information type and id 101.
            RaiseLogEntry(Resource1.UAEngineEventSource_EngineConnecting, EventLogEntryType.Information, 101);
        }

        /// <summary>
        /// Also argument-free. It raises its entry with id 103, which differs from the id of every
        /// other RaiseLogEntry call in this class.
        /// </summary>
        internal void EngineConnectSuccess()
        {
            // Unformatted resource text, Information type, id 103.
            RaiseLogEntry(Resource1.UAEngineEventSource_EngineConnectSuccess, EventLogEntryType.Information, 103);
        }

        /// <summary>
        /// Uses id 105, while the matching disconnecting method below uses 104.
        /// </summary>
        internal void EngineDisconnected()
        {
            // Passes the resource text as it is, with no String.Format step, unlike
            // EngineReconnectionPlan.
            RaiseLogEntry(Resource1.UAEngineEventSource_EngineDisconnected, EventLogEntryType.Information, 105);
        }

        /// <summary>
        /// Argument-free and without preconditions; it raises its entry with id 104.
        /// </summary>
        internal void EngineDisconnecting()
        {
            // Information entry with id 104 and the unformatted resource text.
            RaiseLogEntry(Resource1.UAEngineEventSource_EngineDisconnecting, EventLogEntryType.Information, 104);
        }

        /// <summary>
        /// Requires a non-null message.
        /// </summary>
        internal void EngineInternalError([NotNull] string message)
        {
            ContractUtils.RequiresNotNull(message, @"message");
        }

        /// <summary>
        /// Neither int has a contract, so negative or zero values reach the formatted text
        /// unchanged.
        /// </summary>
        internal void EngineReconnectionPlan(int failureTick, int retrialDelay)
        {
            // Formats the resource text with failureTick as argument 0 and retrialDelay as
            // argument 1 under the current culture, then raises an Information entry with id 106.
            // For failureTick 3 and retrialDelay 2000, any {0} and {1} placeholders in the text
            // become 3 and 2000. If the resource text refers to {2} or higher, String.Format
            // throws FormatException before anything is raised.
            RaiseLogEntry
            (
                String.Format
                (
                    System.Globalization.CultureInfo.CurrentCulture,
                    Resource1.UAEngineEventSource_EngineReconnectionPlan,
                    failureTick, retrialDelay
                ),
                EventLogEntryType.Information, 106
            );
        }

        /// <summary>
        /// connectSequenceNumber is not range-checked; endpoint must be non-null.
        /// </summary>
        internal void KeepAliveQueueOverflow(int connectSequenceNumber, [NotNull] string endpoint, int limit)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            // The generic Requires names ArgumentOutOfRangeException for a limit of zero or below,
            // so limit 1 is the smallest accepted value.
            Contract.Requires<ArgumentOutOfRangeException>(limit > 0);
        }

        /// <summary>
        /// Only endpoint is checked; maxRequestMessageSize is a uint, so it cannot be negative.
        /// </summary>
        internal void MaxRequestMessageSizeDeterminedByServer([NotNull] string endpoint, uint maxRequestMessageSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint. Neither size is compared with the other here.
        /// </summary>
        internal void MaxRequestMessageSizeUnusuallyLargeRelative([NotNull] string endpoint, uint maxRequestMessageSize, uint maxResponseMessageSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint, node and resultText must be non-null; resultCode and monitoredItemId are uint
        /// and not checked.
        /// </summary>
        internal void MonitoredItemDeleteError([NotNull] string endpoint, uint resultCode, uint monitoredItemId, [NotNull] string node, [NotNull] string resultText)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(node, @"node");
            ContractUtils.RequiresNotNull(resultText, @"resultText");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void MonitoredItemIdDuplicate([NotNull] string endpoint, uint monitoredItemId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint; monitoredItemId may be any uint, including 0.
        /// </summary>
        internal void MonitoredItemIdInvalid([NotNull] string endpoint, uint monitoredItemId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked; the three uint identifiers are unconstrained.
        /// </summary>
        internal void MonitoredItemNotificationClientHandleUnknown([NotNull] string endpoint, uint subscriptionId, uint clientHandle, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// DateTime is a value type, so timestamp and current need no null check; nothing orders
        /// them relative to each other either.
        /// </summary>
        internal void MonitoredItemNotificationServerTimestampAhead([NotNull] string endpoint, uint clientHandle, DateTime timestamp, DateTime current)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Same shape as the server-timestamp method: endpoint must be non-null, and the two
        /// DateTime values are taken without checks.
        /// </summary>
        internal void MonitoredItemNotificationSourceTimestampAhead([NotNull] string endpoint, uint clientHandle, DateTime timestamp, DateTime current)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null; the two int counts have no range or equality rule here.
        /// </summary>
        internal void NotificationAcknowledgeDiagnosticsCountIncorrect([NotNull] string endpoint, int acknowledgeDiagnosticsCount, int acknowledgementCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and error must be non-null; the three uint values are unconstrained.
        /// </summary>
        internal void NotificationAcknowledgeError([NotNull] string endpoint, uint code, [NotNull] string error, uint subscriptionId, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Requires a non-null endpoint; acknowledgeResultCount and acknowledgementCount accept any
        /// int.
        /// </summary>
        internal void NotificationAcknowledgeResultCountIncorrect([NotNull] string endpoint, int acknowledgeResultCount, int acknowledgementCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked.
        /// </summary>
        internal void NotificationMessageEmpty([NotNull] string endpoint, uint subscriptionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must be non-null. Unlike the two queue-overflow methods, limit here has no
        /// positive-value contract, so 0 is accepted.
        /// </summary>
        internal void PendingMessageListOverflow([NotNull] string endpoint, uint subscriptionId, int limit, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is constrained. The six uint counts are passed without any check that new
        /// values stay within the max values.
        /// </summary>
        internal void PublishingCountsAdjusted(int connectSequenceNumber, [NotNull] string endpoint, uint newKeepAliveCount, uint newLifetimeCount, uint oldKeepAliveCount, uint oldLifetimeCount, uint maxKeepAliveCount, uint maxLifetimeCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint; stoppedDuration is an int with no lower bound.
        /// </summary>
        internal void PublishingRecovered(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, int stoppedDuration)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null. The two double arguments get no range or NaN check.
        /// </summary>
        internal void PublishingStopped(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, double approximateCurrentDuration, uint keepAliveCount, double publishingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void PublishResponseSubscriptionIdUnknown([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must be non-null and limit strictly positive, the same rule as
        /// KeepAliveQueueOverflow.
        /// </summary>
        internal void PublishStatusChangedQueueOverflow(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, int limit)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            // limit 0 breaks this contract, with ArgumentOutOfRangeException named as the failure
            // type.
            Contract.Requires<ArgumentOutOfRangeException>(limit > 0);
        }

        /// <summary>
        /// Requires a non-null endpoint; publishTime and utcNow are value types with no ordering
        /// rule here.
        /// </summary>
        internal void PublishTimeAhead([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber, DateTime publishTime, DateTime utcNow)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Same preconditions as PublishTimeAhead: only endpoint is checked.
        /// </summary>
        internal void PublishTimeStale([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber, DateTime publishTime, DateTime utcNow)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must be non-null. messageCount has no lower bound, and the from and to sequence
        /// numbers are not compared.
        /// </summary>
        internal void RepublishMissingMessages([NotNull] string endpoint, uint subscriptionId, int messageCount, uint fromSequenceNumber, uint toSequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked; the revised and requested counts are uint values with no
        /// relation enforced.
        /// </summary>
        internal void RevisedLifetimeCountAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint; none of the three uint counts is constrained.
        /// </summary>
        internal void RevisedLifetimeCountBelowMinimum([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount, uint revisedMaxKeepAliveCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void RevisedLifetimeCountBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null; the two counts may even be equal as far as this method's
        /// contract goes.
        /// </summary>
        internal void RevisedLifetimeCountDifferent([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is constrained.
        /// </summary>
        internal void RevisedMaxKeepAliveCountAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint.
        /// </summary>
        internal void RevisedMaxKeepAliveCountBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint; the uint counts are taken as given.
        /// </summary>
        internal void RevisedMaxKeepAliveCountDifferent([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Mixes a double revised interval with an int requested interval; neither has a range
        /// check, only endpoint is checked.
        /// </summary>
        internal void RevisedPublishingIntervalAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null; an int requested interval of -1 is still accepted.
        /// </summary>
        internal void RevisedPublishingIntervalBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Same preconditions as the other revised-interval methods.
        /// </summary>
        internal void RevisedPublishingIntervalDifferent([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked; the two uint sizes are not compared.
        /// </summary>
        internal void RevisedQueueSizeAboveToleranceRange([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint.
        /// </summary>
        internal void RevisedQueueSizeBelowToleranceRange([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void RevisedQueueSizeDifferent([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must be non-null; revisedQueueSize may be any uint.
        /// </summary>
        internal void RevisedQueueSizeInvalid([NotNull] string endpoint, uint revisedQueueSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked, whatever revisedQueueSize holds.
        /// </summary>
        internal void RevisedQueueSizeIsNotOne([NotNull] string endpoint, uint revisedQueueSize)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must not be null; the two double intervals get no NaN or sign check.
        /// </summary>
        internal void RevisedSamplingIntervalAboveToleranceRange([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint.
        /// </summary>
        internal void RevisedSamplingIntervalBelowToleranceRange([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is constrained.
        /// </summary>
        internal void RevisedSamplingIntervalDifferent([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check; revisedSamplingInterval is accepted as any double.
        /// </summary>
        internal void RevisedSamplingIntervalInvalid([NotNull] string endpoint, double revisedSamplingInterval)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint; the timeout is a uint count in milliseconds, according to
        /// its name.
        /// </summary>
        internal void RequestedSessionTimeoutUnusuallyLong([NotNull] string endpoint, uint millisecondsRequestedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked.
        /// </summary>
        internal void RequestedSessionTimeoutUnusuallyShort([NotNull] string endpoint, uint millisecondsRequestedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint must be non-null; the two doubles are not compared here.
        /// </summary>
        internal void RevisedSessionTimeoutBelowMinimum([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, double shortestAllowed)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Mixes a double revised timeout with a uint requested one; only endpoint is checked.
        /// </summary>
        internal void RevisedSessionTimeoutDifferent([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, uint millisecondsRequestedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint.
        /// </summary>
        internal void RevisedSessionTimeoutUnusuallyExtended([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, uint millisecondsRequestedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void RevisedSessionTimeoutUnusuallyLong([NotNull] string endpoint, double millisecondsRevisedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is constrained.
        /// </summary>
        internal void RevisedSessionTimeoutUnusuallyShort([NotNull] string endpoint, double millisecondsRevisedSessionTimeout)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// provider and message must both be non-null.
        /// </summary>
        internal void SdkConfigurationProviderFailure([NotNull] string provider, [NotNull] string message)
        {
            ContractUtils.RequiresNotNull(provider, @"provider");
            ContractUtils.RequiresNotNull(message, @"message");
        }

        /// <summary>
        /// Single precondition on provider.
        /// </summary>
        internal void SdkConfigurationProviderSuccess([NotNull] string provider)
        {
            ContractUtils.RequiresNotNull(provider, @"provider");
        }

        /// <summary>
        /// Three null checks in parameter order: discoveryEndpoint, selectedEndpoint, then
        /// securityMode.
        /// </summary>
        internal void SelectedEndpointDoesNotUseSecurity([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityMode)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(selectedEndpoint, @"selectedEndpoint");
            ContractUtils.RequiresNotNull(securityMode, @"securityMode");
        }

        /// <summary>
        /// discoveryEndpoint and original must be non-null; there is no replacement argument,
        /// unlike the overridden variant.
        /// </summary>
        internal void SelectedEndpointSiteNotOverriden([NotNull] string discoveryEndpoint, [NotNull] string original)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(original, @"original");
        }

        /// <summary>
        /// Adds a required non-null replacement to the discoveryEndpoint and original checks.
        /// </summary>
        internal void SelectedEndpointSiteOverriden([NotNull] string discoveryEndpoint, [NotNull] string original, [NotNull] string replacement)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(original, @"original");
            ContractUtils.RequiresNotNull(replacement, @"replacement");
        }

        /// <summary>
        /// Same three preconditions as SelectedEndpointDoesNotUseSecurity.
        /// </summary>
        internal void SelectedEndpointUsesSecurity([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityMode)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(selectedEndpoint, @"selectedEndpoint");
            ContractUtils.RequiresNotNull(securityMode, @"securityMode");
        }

        /// <summary>
        /// All four strings must be non-null, checked from discoveryEndpoint through
        /// transportProfileUri.
        /// </summary>
        internal void SelectedEndpointWithZeroSecurityLevel([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityPolicyUri, [NotNull] string transportProfileUri)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(selectedEndpoint, @"selectedEndpoint");
            ContractUtils.RequiresNotNull(securityPolicyUri, @"securityPolicyUri");
            ContractUtils.RequiresNotNull(transportProfileUri, @"transportProfileUri");
        }

        /// <summary>
        /// Only endpoint is checked; the two sequence numbers are not compared.
        /// </summary>
        internal void SequenceNumberNotAsRequested([NotNull] string endpoint, uint sequenceNumber, uint retransmitSequenceNumber, uint subscriptionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint.
        /// </summary>
        internal void SequenceNumberReused([NotNull] string endpoint, uint sequenceNumber, uint subscriptionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void SequenceNumberZero([NotNull] string endpoint, uint subscriptionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// discoveryEndpoint and url must both be non-null.
        /// </summary>
        internal void ServerFoundBaseUrlDuplicate([NotNull] string discoveryEndpoint, [NotNull] string url)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(url, @"url");
        }

        /// <summary>
        /// endpoint and error must be non-null; connectSequenceNumber has no range check.
        /// </summary>
        internal void SessionCloseFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Only endpoint is checked.
        /// </summary>
        internal void SessionConnecting(int connectSequenceNumber, [NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and sessionId must be non-null.
        /// </summary>
        internal void SessionConnectSuccess(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string sessionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(sessionId, @"sessionId");
        }

        /// <summary>
        /// Requires non-null endpoint and error strings, like SessionCloseFailure.
        /// </summary>
        internal void SessionConnectFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void SessionDisconnecting(int connectSequenceNumber, [NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked; connectSequenceNumber is taken as given.
        /// </summary>
        internal void SessionDisconnected(int connectSequenceNumber, [NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Five strings are required non-null, from discoveryEndpoint through transportProfile;
        /// connectSequenceNumber is not checked.
        /// </summary>
        internal void SessionEndpointSelected(int connectSequenceNumber, [NotNull] string discoveryEndpoint, [NotNull] string endpointUrl, [NotNull] string messageSecurity, [NotNull] string securityPolicy, [NotNull] string transportProfile)
        {
            ContractUtils.RequiresNotNull(discoveryEndpoint, @"discoveryEndpoint");
            ContractUtils.RequiresNotNull(endpointUrl, @"endpointUrl");
            ContractUtils.RequiresNotNull(messageSecurity, @"messageSecurity");
            ContractUtils.RequiresNotNull(securityPolicy, @"securityPolicy");
            ContractUtils.RequiresNotNull(transportProfile, @"transportProfile");
        }

        /// <summary>
        /// endpoint and sessionId must be non-null.
        /// </summary>
        internal void SessionIdDuplicate([NotNull] string endpoint, [NotNull] string sessionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(sessionId, @"sessionId");
        }

        /// <summary>
        /// Single precondition on endpoint.
        /// </summary>
        internal void SessionIdNull([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is checked.
        /// </summary>
        internal void SessionIdStringEmpty([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and resultText must be non-null; the uint code and identifiers are
        /// unconstrained.
        /// </summary>
        internal void SessionPublishError(int connectSequenceNumber, [NotNull] string endpoint, uint resultCode, [NotNull] string resultText, uint subscriptionId, uint sequenceNumber)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(resultText, @"resultText");
        }

        /// <summary>
        /// Requires a non-null endpoint. Unlike EngineReconnectionPlan, it raises no entry with
        /// failureTick and retrialDelay.
        /// </summary>
        internal void SessionReconnectionPlan([NotNull] string endpoint, int failureTick, int retrialDelay)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and certificate must both be non-null.
        /// </summary>
        internal void ServerCertificateFallbackAccepted([NotNull] string endpoint, [NotNull] string certificate)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(certificate, @"certificate");
        }

        /// <summary>
        /// Same preconditions as the accepted variant.
        /// </summary>
        internal void ServerCertificateFallbackRejected([NotNull] string endpoint, [NotNull] string certificate)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(certificate, @"certificate");
        }

        /// <summary>
        /// endpoint and error must be non-null; code is a uint with no check.
        /// </summary>
        internal void ServerCertificateValidationError([NotNull] string endpoint, uint code, [NotNull] string error)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void ServerEndpointsDoNotMatchDiscovery([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and serverNonce must be non-null.
        /// </summary>
        internal void ServerNonceDuplicate([NotNull] string endpoint, [NotNull] string serverNonce)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(serverNonce, @"serverNonce");
        }

        /// <summary>
        /// Only endpoint is checked.
        /// </summary>
        internal void ServerNonceNull([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Requires a non-null endpoint. length carries no non-negative rule here, unlike
        /// EndpointDescriptionServerCertificateInvalid.
        /// </summary>
        internal void ServerNonceTooShort([NotNull] string endpoint, int length)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Single null check on endpoint.
        /// </summary>
        internal void ServerSignatureEmpty([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// Only endpoint is constrained.
        /// </summary>
        internal void ServerSoftwareCertificatesEmpty([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// count must be zero or greater, so 0 is accepted. endpoint and productUri must be
        /// non-null.
        /// </summary>
        internal void ServerSoftwareCertificateProductUriNotFound([NotNull] string endpoint, [NotNull] string productUri, int count)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(productUri, @"productUri");
            Contract.Requires(count >= 0);
        }

        /// <summary>
        /// Single precondition on endpoint.
        /// </summary>
        internal void ServerSoftwareCertificateProductUriNull([NotNull] string endpoint)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// endpoint and productUri must both be non-null.
        /// </summary>
        internal void ServerSoftwareCertificateProductUriUnknown([NotNull] string endpoint, [NotNull] string productUri)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(productUri, @"productUri");
        }

        /// <summary>
        /// Requires non-null endpoint and message strings.
        /// </summary>
        internal void StatusSubscriptionFailure([NotNull] string endpoint, [NotNull] string message)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(message, @"message");
        }

        /// <summary>
        /// Only endpoint is checked; subscriptionId may be any uint.
        /// </summary>
        internal void SubscriptionIdDuplicate([NotNull] string endpoint, uint subscriptionId)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
        }

        /// <summary>
        /// removeCount must be zero or greater, and endpoint and error must be non-null.
        /// </summary>
        internal void SubscriptionCompensateChangesFailure(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, [NotNull] string error, int removeCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
            Contract.Requires(removeCount >= 0);
        }

        /// <summary>
        /// Three counts each bounded below by zero. For example, removeCount 0, modifyCount 2 and
        /// addCount 1 passes, while any single negative count breaks the contract.
        /// </summary>
        internal void SubscriptionPerformChangesFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error, int removeCount, int modifyCount, int addCount)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
            Contract.Requires(removeCount >= 0);
            Contract.Requires(modifyCount >= 0);
            Contract.Requires(addCount >= 0);
        }

        /// <summary>
        /// endpoint and error must be non-null.
        /// </summary>
        internal void SubscriptionRemoveFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            ContractUtils.RequiresNotNull(error, @"error");
        }

        /// <summary>
        /// count must be non-negative, and endpoint and report must be non-null, matching
        /// EndpointSelectionCandidateReport apart from the extra connectSequenceNumber.
        /// </summary>
        internal void UserTokenSelectionCandidateReport(int connectSequenceNumber, [NotNull] string endpoint, int count, [NotNull] string report)
        {
            ContractUtils.RequiresNotNull(endpoint, @"endpoint");
            Contract.Requires(count >= 0);
            ContractUtils.RequiresNotNull(report, @"report");
        }
    }
}
