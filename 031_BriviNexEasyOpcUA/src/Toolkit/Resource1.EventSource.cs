namespace BriviNex.EasyOpc.UA.Toolkit {

    // The messages of UAEngineEventSource (Toolkit/Resource1.resx).
    internal partial class Resource1 {

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationNameNullOrEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationNameNullOrEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationTypeClient {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationTypeClient", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationTypeDiscoveryServer {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationTypeDiscoveryServer", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationUriHostNameInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationUriHostNameInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationUriIPAddressInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationUriIPAddressInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationUriInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationUriInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionApplicationUriNullOrEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionApplicationUriNullOrEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionDiscoveryUrlsNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ApplicationDescriptionProductUriNullOrEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ApplicationDescriptionProductUriNullOrEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_AuthenticationTokenDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_AuthenticationTokenDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_AuthenticationTokenNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_AuthenticationTokenNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_AvailableSequenceNumberAlreadyAcknowledged {
            get {
                return ResourceManager.GetString("UAEngineEventSource_AvailableSequenceNumberAlreadyAcknowledged", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_AvailableSequenceNumberUnknown {
            get {
                return ResourceManager.GetString("UAEngineEventSource_AvailableSequenceNumberUnknown", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_AvailableSequenceNumbersEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_AvailableSequenceNumbersEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ClientCertificateParameters {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ClientCertificateParameters", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ClientSoftwareCertificateIncorrectResultCount {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ClientSoftwareCertificateIncorrectResultCount", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ClientSoftwareCertificateRejectedByServer {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ClientSoftwareCertificateRejectedByServer", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ConfigurationCastFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ConfigurationCastFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ConfigurationSectionErrors {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ConfigurationSectionErrors", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_DataChangeNotificationMonitoredItemsEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_DataChangeNotificationMonitoredItemsEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionApplicationTypeClient {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionApplicationTypeClient", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionApplicationUriNullOrEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionApplicationUriNullOrEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionDiscoveryUrlsEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionDiscoveryUrlsEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionDiscoveryUrlsNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionDiscoveryUrlsNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionEndpointUrlEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionEndpointUrlEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionEndpointUrlHostNotInCertificate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionEndpointUrlHostNotInCertificate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionEndpointUrlInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionEndpointUrlInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionEndpointUrlNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionEndpointUrlNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionIssuedTokenTypeEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionIssuedTokenTypeEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionSecurityModeInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionSecurityModeInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionSecurityPolicyUriEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionSecurityPolicyUriEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionSecurityPolicyUriInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionSecurityPolicyUriInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionServerCertificateInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionServerCertificateInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionServerNullOrEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionServerNullOrEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionTransportProfileUriEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionTransportProfileUriEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointDescriptionTransportProfileUriInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointDescriptionTransportProfileUriInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EndpointSelectionCandidateReport {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EndpointSelectionCandidateReport", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineApplicationInfo {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineApplicationInfo", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineConnectFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineConnectFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineConnectSuccess {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineConnectSuccess", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineConnecting {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineConnecting", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineDisconnected {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineDisconnected", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineDisconnecting {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineDisconnecting", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineInternalError {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineInternalError", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_EngineReconnectionPlan {
            get {
                return ResourceManager.GetString("UAEngineEventSource_EngineReconnectionPlan", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_KeepAliveQueueOverflow {
            get {
                return ResourceManager.GetString("UAEngineEventSource_KeepAliveQueueOverflow", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MaxRequestMessageSizeDeterminedByServer {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MaxRequestMessageSizeDeterminedByServer", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MaxRequestMessageSizeUnusuallyLargeRelative {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MaxRequestMessageSizeUnusuallyLargeRelative", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemDeleteError {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemDeleteError", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemIdDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemIdDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemIdInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemIdInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemNotificationClientHandleUnknown {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemNotificationClientHandleUnknown", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemNotificationServerTimestampAhead {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemNotificationServerTimestampAhead", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_MonitoredItemNotificationSourceTimestampAhead {
            get {
                return ResourceManager.GetString("UAEngineEventSource_MonitoredItemNotificationSourceTimestampAhead", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_NotificationAcknowledgeDiagnosticsCountIncorrect {
            get {
                return ResourceManager.GetString("UAEngineEventSource_NotificationAcknowledgeDiagnosticsCountIncorrect", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_NotificationAcknowledgeError {
            get {
                return ResourceManager.GetString("UAEngineEventSource_NotificationAcknowledgeError", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_NotificationAcknowledgeResultCountIncorrect {
            get {
                return ResourceManager.GetString("UAEngineEventSource_NotificationAcknowledgeResultCountIncorrect", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_NotificationMessageEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_NotificationMessageEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PendingMessageListOverflow {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PendingMessageListOverflow", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishResponseSubscriptionIdUnknown {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishResponseSubscriptionIdUnknown", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishStatusChangedQueueOverflow {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishStatusChangedQueueOverflow", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishTimeAhead {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishTimeAhead", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishTimeStale {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishTimeStale", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishingCountsAdjusted {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishingCountsAdjusted", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishingRecovered {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishingRecovered", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_PublishingStopped {
            get {
                return ResourceManager.GetString("UAEngineEventSource_PublishingStopped", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RepublishMissingMessages {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RepublishMissingMessages", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RequestedSessionTimeoutUnusuallyShort {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RequestedSessionTimeoutUnusuallyShort", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedLifetimeCountAboveToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedLifetimeCountAboveToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedLifetimeCountBelowMinimum {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedLifetimeCountBelowMinimum", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedLifetimeCountBelowToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedLifetimeCountBelowToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedLifetimeCountDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedLifetimeCountDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedMaxKeepAliveCountAboveToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedMaxKeepAliveCountAboveToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedMaxKeepAliveCountBelowToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedMaxKeepAliveCountBelowToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedMaxKeepAliveCountDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedMaxKeepAliveCountDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedPublishingIntervalAboveToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedPublishingIntervalAboveToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedPublishingIntervalBelowToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedPublishingIntervalBelowToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedPublishingIntervalDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedPublishingIntervalDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedQueueSizeAboveToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedQueueSizeAboveToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedQueueSizeBelowToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedQueueSizeBelowToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedQueueSizeDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedQueueSizeDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedQueueSizeInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedQueueSizeInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedQueueSizeIsNotOne {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedQueueSizeIsNotOne", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSamplingIntervalAboveToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSamplingIntervalAboveToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSamplingIntervalBelowToleranceRange {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSamplingIntervalBelowToleranceRange", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSamplingIntervalDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSamplingIntervalDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSamplingIntervalInvalid {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSamplingIntervalInvalid", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSessionTimeoutBelowMinimum {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSessionTimeoutBelowMinimum", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSessionTimeoutDifferent {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSessionTimeoutDifferent", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSessionTimeoutUnusuallyExtended {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSessionTimeoutUnusuallyExtended", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSessionTimeoutUnusuallyLong {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSessionTimeoutUnusuallyLong", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_RevisedSessionTimeoutUnusuallyShort {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RevisedSessionTimeoutUnusuallyShort", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SdkConfigurationProviderFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SdkConfigurationProviderFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SdkConfigurationProviderSuccess {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SdkConfigurationProviderSuccess", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SelectedEndpointDoesNotUseSecurity {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SelectedEndpointDoesNotUseSecurity", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SelectedEndpointSiteNotOverriden {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SelectedEndpointSiteNotOverriden", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SelectedEndpointSiteOverriden {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SelectedEndpointSiteOverriden", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SelectedEndpointUsesSecurity {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SelectedEndpointUsesSecurity", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SelectedEndpointWithZeroSecurityLevel {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SelectedEndpointWithZeroSecurityLevel", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SequenceNumberNotAsRequested {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SequenceNumberNotAsRequested", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SequenceNumberReused {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SequenceNumberReused", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SequenceNumberZero {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SequenceNumberZero", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerCertificateFallbackAccepted {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerCertificateFallbackAccepted", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerCertificateFallbackRejected {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerCertificateFallbackRejected", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerCertificateValidationError {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerCertificateValidationError", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerEndpointsDoNotMatchDiscovery {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerEndpointsDoNotMatchDiscovery", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerFoundBaseUrlDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerFoundBaseUrlDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerNonceDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerNonceDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerNonceNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerNonceNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerNonceTooShort {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerNonceTooShort", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerSignatureEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerSignatureEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerSoftwareCertificateProductUriNotFound {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerSoftwareCertificateProductUriNotFound", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerSoftwareCertificateProductUriNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerSoftwareCertificateProductUriNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerSoftwareCertificateProductUriUnknown {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerSoftwareCertificateProductUriUnknown", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_ServerSoftwareCertificatesEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_ServerSoftwareCertificatesEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionCloseFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionCloseFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionConnectFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionConnectFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionConnectSuccess {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionConnectSuccess", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionConnecting {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionConnecting", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionDisconnected {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionDisconnected", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionDisconnecting {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionDisconnecting", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionEndpointSelected {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionEndpointSelected", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionIdDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionIdDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionIdNull {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionIdNull", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionIdStringEmpty {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionIdStringEmpty", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionPublishError {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionPublishError", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SessionReconnectionPlan {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SessionReconnectionPlan", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_StatusSubscriptionFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_StatusSubscriptionFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SubscriptionCompensateChangesFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SubscriptionCompensateChangesFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SubscriptionIdDuplicate {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SubscriptionIdDuplicate", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SubscriptionPerformChangesFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SubscriptionPerformChangesFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_SubscriptionRemoveFailure {
            get {
                return ResourceManager.GetString("UAEngineEventSource_SubscriptionRemoveFailure", resourceCulture);
            }
        }

        internal static string UAEngineEventSource_UserTokenSelectionCandidateReport {
            get {
                return ResourceManager.GetString("UAEngineEventSource_UserTokenSelectionCandidateReport", resourceCulture);
            }
        }
    }
}
