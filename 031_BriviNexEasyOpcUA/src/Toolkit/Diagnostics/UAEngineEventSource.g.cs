namespace BriviNex.EasyOpc.UA.Toolkit.Diagnostics
{
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Configuration;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.ObjectModel;
using BriviNex.BaseLib.Resources;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;


/// <summary>
/// Event source for the UA engine.
/// </summary>
[ComVisible(false)]
[CLSCompliant(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class UAEngineEventSource : NotifyingEventSource
{
    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    public UAEngineEventSource()
        : base(Name)
    {
    }

    #endregion

    #region Name

    /// <summary>
    /// Name of the instance.
    /// </summary>
    public const string Name = "BriviNex-UAEngine";

    #endregion

    #region ALog Static Field

    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant",
        Justification="Trivial instantiation.")]
    private static readonly UAEngineEventSource ALog = new UAEngineEventSource();

    #endregion

    #region Log Static Property

    [NotNull]
    public static UAEngineEventSource Log
    {
        get { return ALog; }
    }

    #endregion

    #region Methods

    
    internal void ApplicationDescriptionApplicationNameNullOrEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationNameNullOrEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1006);
    }

    internal void ApplicationDescriptionApplicationTypeClient([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationTypeClient,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1009);
    }

    internal void ApplicationDescriptionApplicationTypeDiscoveryServer([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationTypeDiscoveryServer,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1010);
    }

    internal void ApplicationDescriptionApplicationUriHostNameInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string hostName)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationUriHostNameInvalid,
                discoveryEndpoint, index, hostName
            ), System.Diagnostics.EventLogEntryType.Warning, 1003);
    }

    internal void ApplicationDescriptionApplicationUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string applicationUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationUriInvalid,
                discoveryEndpoint, index, applicationUri
            ), System.Diagnostics.EventLogEntryType.Warning, 1002);
    }

    internal void ApplicationDescriptionApplicationUriIPAddressInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string ipAddress)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationUriIPAddressInvalid,
                discoveryEndpoint, index, ipAddress
            ), System.Diagnostics.EventLogEntryType.Warning, 1004);
    }

    internal void ApplicationDescriptionApplicationUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionApplicationUriNullOrEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1001);
    }

    internal void ApplicationDescriptionDiscoveryUrlsEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1008);
    }

    internal void ApplicationDescriptionDiscoveryUrlsNull([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsNull,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1007);
    }

    internal void ApplicationDescriptionProductUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ApplicationDescriptionProductUriNullOrEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 1005);
    }

    internal void AuthenticationTokenDuplicate([NotNull] string endpoint, [NotNull] string authenticationToken)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_AuthenticationTokenDuplicate,
                endpoint, authenticationToken
            ), System.Diagnostics.EventLogEntryType.Warning, 2131);
    }

    internal void AuthenticationTokenNull([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_AuthenticationTokenNull,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2132);
    }

    internal void AvailableSequenceNumbersEmpty([NotNull] string endpoint, uint notificationSequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_AvailableSequenceNumbersEmpty,
                endpoint, notificationSequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 2052);
    }

    internal void AvailableSequenceNumberAlreadyAcknowledged([NotNull] string endpoint, uint availableSequenceNumber, uint subscriptionId, uint notificationSequenceNumber, int acknowledgedMessagesLimit)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_AvailableSequenceNumberAlreadyAcknowledged,
                endpoint, availableSequenceNumber, subscriptionId, notificationSequenceNumber, acknowledgedMessagesLimit
            ), System.Diagnostics.EventLogEntryType.Warning, 2053);
    }

    internal void AvailableSequenceNumberUnknown([NotNull] string endpoint, uint availableSequenceNumber, uint subscriptionId, uint notificationSequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_AvailableSequenceNumberUnknown,
                endpoint, availableSequenceNumber, subscriptionId, notificationSequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 2054);
    }

    internal void ClientCertificateParameters([NotNull] string subjectName, [NotNull] string applicationName, [NotNull] string applicationUri, [NotNull] string productUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ClientCertificateParameters,
                subjectName, applicationName, applicationUri, productUri
            ), System.Diagnostics.EventLogEntryType.Information, 141);
    }

    internal void ClientSoftwareCertificateIncorrectResultCount([NotNull] string endpoint, int resultCount, int certificateCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ClientSoftwareCertificateIncorrectResultCount,
                endpoint, resultCount, certificateCount
            ), System.Diagnostics.EventLogEntryType.Warning, 2201);
    }

    internal void ClientSoftwareCertificateRejectedByServer([NotNull] string endpoint, [NotNull] string error, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ClientSoftwareCertificateRejectedByServer,
                endpoint, error, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2202);
    }

    internal void ConfigurationCastFailure([NotNull] string section, [NotNull] string type)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ConfigurationCastFailure,
                section, type
            ), System.Diagnostics.EventLogEntryType.Warning, 122);
    }

    internal void ConfigurationSectionErrors([NotNull] string section, [NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ConfigurationSectionErrors,
                section, error
            ), System.Diagnostics.EventLogEntryType.Warning, 121);
    }

    internal void DataChangeNotificationMonitoredItemsEmpty([NotNull] string endpoint, uint subscriptionId, int notificationDataIndex, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_DataChangeNotificationMonitoredItemsEmpty,
                endpoint, subscriptionId, notificationDataIndex, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 3041);
    }

    internal void EndpointDescriptionApplicationTypeClient([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionApplicationTypeClient,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2109);
    }

    internal void EndpointDescriptionApplicationUriNullOrEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionApplicationUriNullOrEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2106);
    }

    internal void EndpointDescriptionDiscoveryUrlsEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionDiscoveryUrlsEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2108);
    }

    internal void EndpointDescriptionDiscoveryUrlsNull([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionDiscoveryUrlsNull,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2107);
    }

    internal void EndpointDescriptionEndpointUrlEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionEndpointUrlEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2102);
    }

    internal void EndpointDescriptionEndpointUrlHostNotInCertificate([NotNull] string discoveryEndpoint, int index, [NotNull] string endpointUrl, [NotNull] string hostName, [NotNull] string domains, [NotNull] string localName)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionEndpointUrlHostNotInCertificate,
                discoveryEndpoint, index, endpointUrl, hostName, domains, localName
            ), System.Diagnostics.EventLogEntryType.Warning, 2104);
    }

    internal void EndpointDescriptionEndpointUrlInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string endpointUrl)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionEndpointUrlInvalid,
                discoveryEndpoint, index, endpointUrl
            ), System.Diagnostics.EventLogEntryType.Warning, 2103);
    }

    internal void EndpointDescriptionEndpointUrlNull([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionEndpointUrlNull,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2101);
    }

    internal void EndpointDescriptionIssuedTokenTypeEmpty([NotNull] string discoveryEndpoint, int endpointIndex, int tokenIndex)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionIssuedTokenTypeEmpty,
                discoveryEndpoint, endpointIndex, tokenIndex
            ), System.Diagnostics.EventLogEntryType.Warning, 2113);
    }

    internal void EndpointDescriptionSecurityModeInvalid([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionSecurityModeInvalid,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2110);
    }

    internal void EndpointDescriptionSecurityPolicyUriEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionSecurityPolicyUriEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2111);
    }

    internal void EndpointDescriptionSecurityPolicyUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string policyUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionSecurityPolicyUriInvalid,
                discoveryEndpoint, index, policyUri
            ), System.Diagnostics.EventLogEntryType.Warning, 2112);
    }

    internal void EndpointDescriptionServerCertificateInvalid([NotNull] string discoveryEndpoint, int index, int length)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionServerCertificateInvalid,
                discoveryEndpoint, index, length
            ), System.Diagnostics.EventLogEntryType.Warning, 2116);
    }

    internal void EndpointDescriptionServerNullOrEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionServerNullOrEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2105);
    }

    internal void EndpointDescriptionTransportProfileUriEmpty([NotNull] string discoveryEndpoint, int index)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionTransportProfileUriEmpty,
                discoveryEndpoint, index
            ), System.Diagnostics.EventLogEntryType.Warning, 2114);
    }

    internal void EndpointDescriptionTransportProfileUriInvalid([NotNull] string discoveryEndpoint, int index, [NotNull] string policyUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointDescriptionTransportProfileUriInvalid,
                discoveryEndpoint, index, policyUri
            ), System.Diagnostics.EventLogEntryType.Warning, 2115);
    }

    internal void EndpointSelectionCandidateReport([NotNull] string discoveryEndpoint, int count, [NotNull] string report)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EndpointSelectionCandidateReport,
                discoveryEndpoint, count, report
            ), System.Diagnostics.EventLogEntryType.Information, 2001);
    }

    internal void EngineApplicationInfo([NotNull] string name, [NotNull] string data)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EngineApplicationInfo,
                name, data
            ), System.Diagnostics.EventLogEntryType.Information, 111);
    }

    internal void EngineConnectFailure([NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EngineConnectFailure,
                error
            ), System.Diagnostics.EventLogEntryType.Error, 102);
    }

    internal void EngineConnecting()
    {
        RaiseLogEntry(Resource1.UAEngineEventSource_EngineConnecting, System.Diagnostics.EventLogEntryType.Information, 101);
    }

    internal void EngineConnectSuccess()
    {
        RaiseLogEntry(Resource1.UAEngineEventSource_EngineConnectSuccess, System.Diagnostics.EventLogEntryType.Information, 103);
    }

    internal void EngineDisconnected()
    {
        RaiseLogEntry(Resource1.UAEngineEventSource_EngineDisconnected, System.Diagnostics.EventLogEntryType.Information, 105);
    }

    internal void EngineDisconnecting()
    {
        RaiseLogEntry(Resource1.UAEngineEventSource_EngineDisconnecting, System.Diagnostics.EventLogEntryType.Information, 104);
    }

    internal void EngineInternalError([NotNull] string message)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EngineInternalError,
                message
            ), System.Diagnostics.EventLogEntryType.Error, 1);
    }

    internal void EngineReconnectionPlan(int failureTick, int retrialDelay)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_EngineReconnectionPlan,
                failureTick, retrialDelay
            ), System.Diagnostics.EventLogEntryType.Information, 106);
    }

    internal void KeepAliveQueueOverflow(int connectSequenceNumber, [NotNull] string endpoint, int limit)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_KeepAliveQueueOverflow,
                connectSequenceNumber, endpoint, limit
            ), System.Diagnostics.EventLogEntryType.Information, 2071);
    }

    internal void MaxRequestMessageSizeDeterminedByServer([NotNull] string endpoint, uint maxRequestMessageSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MaxRequestMessageSizeDeterminedByServer,
                endpoint, maxRequestMessageSize
            ), System.Diagnostics.EventLogEntryType.Information, 2192);
    }

    internal void MaxRequestMessageSizeUnusuallyLargeRelative([NotNull] string endpoint, uint maxRequestMessageSize, uint maxResponseMessageSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MaxRequestMessageSizeUnusuallyLargeRelative,
                endpoint, maxRequestMessageSize, maxResponseMessageSize
            ), System.Diagnostics.EventLogEntryType.Information, 2191);
    }

    internal void MonitoredItemDeleteError([NotNull] string endpoint, uint resultCode, uint monitoredItemId, [NotNull] string node, [NotNull] string resultText)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemDeleteError,
                endpoint, resultCode, monitoredItemId, node, resultText
            ), System.Diagnostics.EventLogEntryType.Information, 4003);
    }

    internal void MonitoredItemIdDuplicate([NotNull] string endpoint, uint monitoredItemId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemIdDuplicate,
                endpoint, monitoredItemId
            ), System.Diagnostics.EventLogEntryType.Warning, 4102);
    }

    internal void MonitoredItemIdInvalid([NotNull] string endpoint, uint monitoredItemId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemIdInvalid,
                endpoint, monitoredItemId
            ), System.Diagnostics.EventLogEntryType.Warning, 4101);
    }

    internal void MonitoredItemNotificationClientHandleUnknown([NotNull] string endpoint, uint subscriptionId, uint clientHandle, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemNotificationClientHandleUnknown,
                endpoint, subscriptionId, clientHandle, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 3051);
    }

    internal void MonitoredItemNotificationServerTimestampAhead([NotNull] string endpoint, uint clientHandle, System.DateTime timestamp, System.DateTime current)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemNotificationServerTimestampAhead,
                endpoint, clientHandle, timestamp, current
            ), System.Diagnostics.EventLogEntryType.Warning, 3052);
    }

    internal void MonitoredItemNotificationSourceTimestampAhead([NotNull] string endpoint, uint clientHandle, System.DateTime timestamp, System.DateTime current)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_MonitoredItemNotificationSourceTimestampAhead,
                endpoint, clientHandle, timestamp, current
            ), System.Diagnostics.EventLogEntryType.Warning, 3053);
    }

    internal void NotificationAcknowledgeDiagnosticsCountIncorrect([NotNull] string endpoint, int acknowledgeDiagnosticsCount, int acknowledgementCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_NotificationAcknowledgeDiagnosticsCountIncorrect,
                endpoint, acknowledgeDiagnosticsCount, acknowledgementCount
            ), System.Diagnostics.EventLogEntryType.Warning, 2060);
    }

    internal void NotificationAcknowledgeError([NotNull] string endpoint, uint code, [NotNull] string error, uint subscriptionId, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_NotificationAcknowledgeError,
                endpoint, code, error, subscriptionId, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 2061);
    }

    internal void NotificationAcknowledgeResultCountIncorrect([NotNull] string endpoint, int acknowledgeResultCount, int acknowledgementCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_NotificationAcknowledgeResultCountIncorrect,
                endpoint, acknowledgeResultCount, acknowledgementCount
            ), System.Diagnostics.EventLogEntryType.Warning, 2059);
    }

    internal void NotificationMessageEmpty([NotNull] string endpoint, uint subscriptionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_NotificationMessageEmpty,
                endpoint, subscriptionId
            ), System.Diagnostics.EventLogEntryType.Warning, 2058);
    }

    internal void PendingMessageListOverflow([NotNull] string endpoint, uint subscriptionId, int limit, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PendingMessageListOverflow,
                endpoint, subscriptionId, limit, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Information, 2063);
    }

    internal void PublishingCountsAdjusted(int connectSequenceNumber, [NotNull] string endpoint, uint newKeepAliveCount, uint newLifetimeCount, uint oldKeepAliveCount, uint oldLifetimeCount, uint maxKeepAliveCount, uint maxLifetimeCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishingCountsAdjusted,
                connectSequenceNumber, endpoint, newKeepAliveCount, newLifetimeCount, oldKeepAliveCount, oldLifetimeCount, maxKeepAliveCount, maxLifetimeCount
            ), System.Diagnostics.EventLogEntryType.Information, 3011);
    }

    internal void PublishingRecovered(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, int stoppedDuration)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishingRecovered,
                connectSequenceNumber, endpoint, subscriptionId, stoppedDuration
            ), System.Diagnostics.EventLogEntryType.Information, 3013);
    }

    internal void PublishingStopped(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, double approximateCurrentDuration, uint keepAliveCount, double publishingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishingStopped,
                connectSequenceNumber, endpoint, subscriptionId, approximateCurrentDuration, keepAliveCount, publishingInterval
            ), System.Diagnostics.EventLogEntryType.Warning, 3012);
    }

    internal void PublishResponseSubscriptionIdUnknown([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishResponseSubscriptionIdUnknown,
                endpoint, subscriptionId, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 2062);
    }
    internal void PublishStatusChangedQueueOverflow(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, int limit)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishStatusChangedQueueOverflow,
                connectSequenceNumber, endpoint, subscriptionId, limit
            ), System.Diagnostics.EventLogEntryType.Information, 3061);
    }

    internal void PublishTimeAhead([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber, System.DateTime publishTime, System.DateTime utcNow)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishTimeAhead,
                endpoint, subscriptionId, sequenceNumber, publishTime, utcNow
            ), System.Diagnostics.EventLogEntryType.Information, 3031);
    }

    internal void PublishTimeStale([NotNull] string endpoint, uint subscriptionId, uint sequenceNumber, System.DateTime publishTime, System.DateTime utcNow)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_PublishTimeStale,
                endpoint, subscriptionId, sequenceNumber, publishTime, utcNow
            ), System.Diagnostics.EventLogEntryType.Information, 3032);
    }

    internal void RepublishMissingMessages([NotNull] string endpoint, uint subscriptionId, int messageCount, uint fromSequenceNumber, uint toSequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RepublishMissingMessages,
                endpoint, subscriptionId, messageCount, fromSequenceNumber, toSequenceNumber
            ), System.Diagnostics.EventLogEntryType.Information, 3021);
    }

    internal void RevisedLifetimeCountAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedLifetimeCountAboveToleranceRange,
                endpoint, subscriptionId, revisedLifetimeCount, requestedLifetimeCount
            ), System.Diagnostics.EventLogEntryType.Information, 3133);
    }

    internal void RevisedLifetimeCountBelowMinimum([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount, uint revisedMaxKeepAliveCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedLifetimeCountBelowMinimum,
                endpoint, subscriptionId, revisedLifetimeCount, requestedLifetimeCount, revisedMaxKeepAliveCount
            ), System.Diagnostics.EventLogEntryType.Warning, 3132);
    }

    internal void RevisedLifetimeCountBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedLifetimeCountBelowToleranceRange,
                endpoint, subscriptionId, revisedLifetimeCount, requestedLifetimeCount
            ), System.Diagnostics.EventLogEntryType.Information, 3134);
    }

    internal void RevisedLifetimeCountDifferent([NotNull] string endpoint, uint subscriptionId, uint revisedLifetimeCount, uint requestedLifetimeCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedLifetimeCountDifferent,
                endpoint, subscriptionId, revisedLifetimeCount, requestedLifetimeCount
            ), System.Diagnostics.EventLogEntryType.Information, 3131);
    }

    internal void RevisedMaxKeepAliveCountAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedMaxKeepAliveCountAboveToleranceRange,
                endpoint, subscriptionId, revisedMaxKeepAliveCount, requestedMaxKeepAliveCount
            ), System.Diagnostics.EventLogEntryType.Information, 3122);
    }

    internal void RevisedMaxKeepAliveCountBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedMaxKeepAliveCountBelowToleranceRange,
                endpoint, subscriptionId, revisedMaxKeepAliveCount, requestedMaxKeepAliveCount
            ), System.Diagnostics.EventLogEntryType.Information, 3123);
    }

    internal void RevisedMaxKeepAliveCountDifferent([NotNull] string endpoint, uint subscriptionId, uint revisedMaxKeepAliveCount, uint requestedMaxKeepAliveCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedMaxKeepAliveCountDifferent,
                endpoint, subscriptionId, revisedMaxKeepAliveCount, requestedMaxKeepAliveCount
            ), System.Diagnostics.EventLogEntryType.Information, 3121);
    }

    internal void RevisedPublishingIntervalAboveToleranceRange([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedPublishingIntervalAboveToleranceRange,
                endpoint, subscriptionId, revisedPublishingInterval, requestedPublishingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 3112);
    }

    internal void RevisedPublishingIntervalBelowToleranceRange([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedPublishingIntervalBelowToleranceRange,
                endpoint, subscriptionId, revisedPublishingInterval, requestedPublishingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 3113);
    }

    internal void RevisedPublishingIntervalDifferent([NotNull] string endpoint, uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedPublishingIntervalDifferent,
                endpoint, subscriptionId, revisedPublishingInterval, requestedPublishingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 3111);
    }

    internal void RevisedQueueSizeAboveToleranceRange([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedQueueSizeAboveToleranceRange,
                endpoint, revisedQueueSize, effectiveRequestedQueueSize
            ), System.Diagnostics.EventLogEntryType.Information, 4123);
    }

    internal void RevisedQueueSizeBelowToleranceRange([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedQueueSizeBelowToleranceRange,
                endpoint, revisedQueueSize, effectiveRequestedQueueSize
            ), System.Diagnostics.EventLogEntryType.Information, 4124);
    }

    internal void RevisedQueueSizeDifferent([NotNull] string endpoint, uint revisedQueueSize, uint effectiveRequestedQueueSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedQueueSizeDifferent,
                endpoint, revisedQueueSize, effectiveRequestedQueueSize
            ), System.Diagnostics.EventLogEntryType.Information, 4125);
    }

    internal void RevisedQueueSizeInvalid([NotNull] string endpoint, uint revisedQueueSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedQueueSizeInvalid,
                endpoint, revisedQueueSize
            ), System.Diagnostics.EventLogEntryType.Warning, 4121);
    }

    internal void RevisedQueueSizeIsNotOne([NotNull] string endpoint, uint revisedQueueSize)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedQueueSizeIsNotOne,
                endpoint, revisedQueueSize
            ), System.Diagnostics.EventLogEntryType.Information, 4122);
    }

    internal void RevisedSamplingIntervalAboveToleranceRange([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSamplingIntervalAboveToleranceRange,
                endpoint, revisedSamplingInterval, requestedSamplingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 4112);
    }

    internal void RevisedSamplingIntervalBelowToleranceRange([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSamplingIntervalBelowToleranceRange,
                endpoint, revisedSamplingInterval, requestedSamplingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 4113);
    }

    internal void RevisedSamplingIntervalDifferent([NotNull] string endpoint, double revisedSamplingInterval, double requestedSamplingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSamplingIntervalDifferent,
                endpoint, revisedSamplingInterval, requestedSamplingInterval
            ), System.Diagnostics.EventLogEntryType.Information, 4114);
    }

    internal void RevisedSamplingIntervalInvalid([NotNull] string endpoint, double revisedSamplingInterval)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSamplingIntervalInvalid,
                endpoint, revisedSamplingInterval
            ), System.Diagnostics.EventLogEntryType.Warning, 4111);
    }

    internal void RequestedSessionTimeoutUnusuallyLong([NotNull] string endpoint, uint millisecondsRequestedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RequestedSessionTimeoutUnusuallyLong,
                endpoint, millisecondsRequestedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Information, 2141);
    }

    internal void RequestedSessionTimeoutUnusuallyShort([NotNull] string endpoint, uint millisecondsRequestedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RequestedSessionTimeoutUnusuallyShort,
                endpoint, millisecondsRequestedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Information, 2142);
    }

    internal void RevisedSessionTimeoutBelowMinimum([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, double shortestAllowed)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSessionTimeoutBelowMinimum,
                endpoint, millisecondsRevisedSessionTimeout, shortestAllowed
            ), System.Diagnostics.EventLogEntryType.Warning, 2151);
    }

    internal void RevisedSessionTimeoutDifferent([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, uint millisecondsRequestedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSessionTimeoutDifferent,
                endpoint, millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Information, 2152);
    }

    internal void RevisedSessionTimeoutUnusuallyExtended([NotNull] string endpoint, double millisecondsRevisedSessionTimeout, uint millisecondsRequestedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSessionTimeoutUnusuallyExtended,
                endpoint, millisecondsRevisedSessionTimeout, millisecondsRequestedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Information, 2153);
    }

    internal void RevisedSessionTimeoutUnusuallyLong([NotNull] string endpoint, double millisecondsRevisedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSessionTimeoutUnusuallyLong,
                endpoint, millisecondsRevisedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Warning, 2154);
    }

    internal void RevisedSessionTimeoutUnusuallyShort([NotNull] string endpoint, double millisecondsRevisedSessionTimeout)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_RevisedSessionTimeoutUnusuallyShort,
                endpoint, millisecondsRevisedSessionTimeout
            ), System.Diagnostics.EventLogEntryType.Warning, 2155);
    }

    internal void SdkConfigurationProviderFailure([NotNull] string provider, [NotNull] string message)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SdkConfigurationProviderFailure,
                provider, message
            ), System.Diagnostics.EventLogEntryType.Warning, 131);
    }

    internal void SdkConfigurationProviderSuccess([NotNull] string provider)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SdkConfigurationProviderSuccess,
                provider
            ), System.Diagnostics.EventLogEntryType.Information, 132);
    }

    internal void SelectedEndpointDoesNotUseSecurity([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityMode)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SelectedEndpointDoesNotUseSecurity,
                discoveryEndpoint, selectedEndpoint, securityMode
            ), System.Diagnostics.EventLogEntryType.Warning, 2003);
    }

    internal void SelectedEndpointSiteNotOverriden([NotNull] string discoveryEndpoint, [NotNull] string original)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SelectedEndpointSiteNotOverriden,
                discoveryEndpoint, original
            ), System.Diagnostics.EventLogEntryType.Warning, 2006);
    }

    internal void SelectedEndpointSiteOverriden([NotNull] string discoveryEndpoint, [NotNull] string original, [NotNull] string replacement)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SelectedEndpointSiteOverriden,
                discoveryEndpoint, original, replacement
            ), System.Diagnostics.EventLogEntryType.Warning, 2005);
    }

    internal void SelectedEndpointUsesSecurity([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityMode)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SelectedEndpointUsesSecurity,
                discoveryEndpoint, selectedEndpoint, securityMode
            ), System.Diagnostics.EventLogEntryType.Warning, 2004);
    }

    internal void SelectedEndpointWithZeroSecurityLevel([NotNull] string discoveryEndpoint, [NotNull] string selectedEndpoint, [NotNull] string securityPolicyUri, [NotNull] string transportProfileUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SelectedEndpointWithZeroSecurityLevel,
                discoveryEndpoint, selectedEndpoint, securityPolicyUri, transportProfileUri
            ), System.Diagnostics.EventLogEntryType.Warning, 2002);
    }

    internal void SequenceNumberNotAsRequested([NotNull] string endpoint, uint sequenceNumber, uint retransmitSequenceNumber, uint subscriptionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SequenceNumberNotAsRequested,
                endpoint, sequenceNumber, retransmitSequenceNumber, subscriptionId
            ), System.Diagnostics.EventLogEntryType.Warning, 2055);
    }

    internal void SequenceNumberReused([NotNull] string endpoint, uint sequenceNumber, uint subscriptionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SequenceNumberReused,
                endpoint, sequenceNumber, subscriptionId
            ), System.Diagnostics.EventLogEntryType.Warning, 2057);
    }

    internal void SequenceNumberZero([NotNull] string endpoint, uint subscriptionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SequenceNumberZero,
                endpoint, subscriptionId
            ), System.Diagnostics.EventLogEntryType.Warning, 2056);
    }

    internal void ServerFoundBaseUrlDuplicate([NotNull] string discoveryEndpoint, [NotNull] string url)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerFoundBaseUrlDuplicate,
                discoveryEndpoint, url
            ), System.Diagnostics.EventLogEntryType.Warning, 1020);
    }

    internal void SessionCloseFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionCloseFailure,
                connectSequenceNumber, endpoint, error
            ), System.Diagnostics.EventLogEntryType.Information, 2032);
    }

    internal void SessionConnecting(int connectSequenceNumber, [NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionConnecting,
                connectSequenceNumber, endpoint
            ), System.Diagnostics.EventLogEntryType.Information, 2021);
    }

    internal void SessionConnectSuccess(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string sessionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionConnectSuccess,
                connectSequenceNumber, endpoint, sessionId
            ), System.Diagnostics.EventLogEntryType.Information, 2023);
    }

    internal void SessionConnectFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionConnectFailure,
                connectSequenceNumber, endpoint, error
            ), System.Diagnostics.EventLogEntryType.Warning, 2022);
    }

    internal void SessionDisconnecting(int connectSequenceNumber, [NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionDisconnecting,
                connectSequenceNumber, endpoint
            ), System.Diagnostics.EventLogEntryType.Information, 2024);
    }

    internal void SessionDisconnected(int connectSequenceNumber, [NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionDisconnected,
                connectSequenceNumber, endpoint
            ), System.Diagnostics.EventLogEntryType.Information, 2025);
    }

    internal void SessionEndpointSelected(int connectSequenceNumber, [NotNull] string discoveryEndpoint, [NotNull] string endpointUrl, [NotNull] string messageSecurity, [NotNull] string securityPolicy, [NotNull] string transportProfile)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionEndpointSelected,
                connectSequenceNumber, discoveryEndpoint, endpointUrl, messageSecurity, securityPolicy, transportProfile
            ), System.Diagnostics.EventLogEntryType.Information, 2031);
    }

    internal void SessionIdDuplicate([NotNull] string endpoint, [NotNull] string sessionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionIdDuplicate,
                endpoint, sessionId
            ), System.Diagnostics.EventLogEntryType.Warning, 2121);
    }

    internal void SessionIdNull([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionIdNull,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2122);
    }

    internal void SessionIdStringEmpty([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionIdStringEmpty,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2123);
    }

    internal void SessionPublishError(int connectSequenceNumber, [NotNull] string endpoint, uint resultCode, [NotNull] string resultText, uint subscriptionId, uint sequenceNumber)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionPublishError,
                connectSequenceNumber, endpoint, resultCode, resultText, subscriptionId, sequenceNumber
            ), System.Diagnostics.EventLogEntryType.Warning, 2051);
    }

    internal void SessionReconnectionPlan([NotNull] string endpoint, int failureTick, int retrialDelay)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SessionReconnectionPlan,
                endpoint, failureTick, retrialDelay
            ), System.Diagnostics.EventLogEntryType.Information, 2026);
    }

    internal void ServerCertificateFallbackAccepted([NotNull] string endpoint, [NotNull] string certificate)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerCertificateFallbackAccepted,
                endpoint, certificate
            ), System.Diagnostics.EventLogEntryType.SuccessAudit, 2043);
    }

    internal void ServerCertificateFallbackRejected([NotNull] string endpoint, [NotNull] string certificate)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerCertificateFallbackRejected,
                endpoint, certificate
            ), System.Diagnostics.EventLogEntryType.FailureAudit, 2042);
    }

    internal void ServerCertificateValidationError([NotNull] string endpoint, uint code, [NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerCertificateValidationError,
                endpoint, code, error
            ), System.Diagnostics.EventLogEntryType.Warning, 2041);
    }

    internal void ServerEndpointsDoNotMatchDiscovery([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerEndpointsDoNotMatchDiscovery,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2211);
    }

    internal void ServerNonceDuplicate([NotNull] string endpoint, [NotNull] string serverNonce)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerNonceDuplicate,
                endpoint, serverNonce
            ), System.Diagnostics.EventLogEntryType.Warning, 2161);
    }

    internal void ServerNonceNull([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerNonceNull,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2162);
    }

    internal void ServerNonceTooShort([NotNull] string endpoint, int length)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerNonceTooShort,
                endpoint, length
            ), System.Diagnostics.EventLogEntryType.Warning, 2163);
    }

    internal void ServerSignatureEmpty([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerSignatureEmpty,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Warning, 2181);
    }

    internal void ServerSoftwareCertificatesEmpty([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerSoftwareCertificatesEmpty,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Information, 2171);
    }

    internal void ServerSoftwareCertificateProductUriNotFound([NotNull] string endpoint, [NotNull] string productUri, int count)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerSoftwareCertificateProductUriNotFound,
                endpoint, productUri, count
            ), System.Diagnostics.EventLogEntryType.Warning, 2174);
    }

    internal void ServerSoftwareCertificateProductUriNull([NotNull] string endpoint)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerSoftwareCertificateProductUriNull,
                endpoint
            ), System.Diagnostics.EventLogEntryType.Information, 2172);
    }

    internal void ServerSoftwareCertificateProductUriUnknown([NotNull] string endpoint, [NotNull] string productUri)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_ServerSoftwareCertificateProductUriUnknown,
                endpoint, productUri
            ), System.Diagnostics.EventLogEntryType.Information, 2173);
    }

    internal void StatusSubscriptionFailure([NotNull] string endpoint, [NotNull] string message)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_StatusSubscriptionFailure,
                endpoint, message
            ), System.Diagnostics.EventLogEntryType.Warning, 3201);
    }

    internal void SubscriptionIdDuplicate([NotNull] string endpoint, uint subscriptionId)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SubscriptionIdDuplicate,
                endpoint, subscriptionId
            ), System.Diagnostics.EventLogEntryType.Warning, 3101);
    }

    internal void SubscriptionCompensateChangesFailure(int connectSequenceNumber, [NotNull] string endpoint, uint subscriptionId, [NotNull] string error, int removeCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SubscriptionCompensateChangesFailure,
                connectSequenceNumber, endpoint, subscriptionId, error, removeCount
            ), System.Diagnostics.EventLogEntryType.Information, 3002);
    }

    internal void SubscriptionPerformChangesFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error, int removeCount, int modifyCount, int addCount)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SubscriptionPerformChangesFailure,
                connectSequenceNumber, endpoint, error, removeCount, modifyCount, addCount
            ), System.Diagnostics.EventLogEntryType.Warning, 3001);
    }

    internal void SubscriptionRemoveFailure(int connectSequenceNumber, [NotNull] string endpoint, [NotNull] string error)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_SubscriptionRemoveFailure,
                connectSequenceNumber, endpoint, error
            ), System.Diagnostics.EventLogEntryType.Warning, 3003);
    }

    internal void UserTokenSelectionCandidateReport(int connectSequenceNumber, [NotNull] string endpoint, int count, [NotNull] string report)
    {
        RaiseLogEntry(
            string.Format(
                System.Globalization.CultureInfo.CurrentCulture, Resource1.UAEngineEventSource_UserTokenSelectionCandidateReport,
                connectSequenceNumber, endpoint, count, report
            ), System.Diagnostics.EventLogEntryType.Information, 2011);
    }

    #endregion
}

}
