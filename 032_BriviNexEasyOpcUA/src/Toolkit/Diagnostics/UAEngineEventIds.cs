/*
 * Defines the integer event IDs that the OPC UA client engine attaches to its diagnostic events,
 * grouped by numeric range. The ranges are 1 and 1xx for the engine, 10xx for discovery, 20xx for
 * sessions and publishing, 30xx for subscriptions and 40xx for monitored items. Within a range,
 * related events usually share a decade, and gaps are left between decades, so a new related event
 * can take a free number in its decade. These are public const fields, so their values are
 * compiled into calling assemblies; changing a value means rebuilding those callers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.Toolkit.Diagnostics
{
	/// <summary>
	/// Event IDs of the OPC UA client engine.
	/// </summary>
	[ComVisible(false)]
	public static class UAEngineEventIds
	{
		// EasyUAClient Engine (code 1xx)

		public const int EngineInternalError = 1;

		/// <summary>
		/// The connect/disconnect run 101-105 has the same order as the session run 2021-2025. The
		/// last digit therefore means the same step for engine and session events.
		/// </summary>
		public const int EngineConnecting = 101;
		public const int EngineConnectFailure = 102;
		public const int EngineConnectSuccess = 103;
		public const int EngineDisconnecting = 104;
		public const int EngineDisconnected = 105;

		/// <summary>
		/// 106 continues the lifecycle run directly, just as SessionReconnectionPlan is 2026 right
		/// after 2025.
		/// </summary>
		public const int EngineReconnectionPlan = 106;

		public const int EngineApplicationInfo = 111;

		/// <summary>
		/// Configuration problems take the 12x decade. Section errors and cast failures stay apart
		/// as 121 and 122.
		/// </summary>
		public const int ConfigurationSectionErrors = 121;
		public const int ConfigurationCastFailure = 122;

		/// <summary>
		/// The suppression only keeps the code-analysis spelling rule from flagging "Sdk" in the
		/// name; the value is not affected.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		public const int SdkConfigurationProviderFailure = 131;

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		public const int SdkConfigurationProviderSuccess = 132;

		/// <summary>
		/// 141 opens the 14x decade; nothing else in the engine range uses it.
		/// </summary>
		public const int ClientCertificateParameters = 141;


		// Discovery (code 10xx)

		public const int ApplicationDescriptionApplicationUriNullOrEmpty = 1001;
		/// <summary>
		/// The ApplicationDescription checks are a single run, 1001-1010. URI and name problems are
		/// reported as one NullOrEmpty ID, but DiscoveryUrls splits null (1007) from empty (1008).
		/// </summary>
		public const int ApplicationDescriptionApplicationUriInvalid = 1002;
		public const int ApplicationDescriptionApplicationUriHostNameInvalid = 1003;
		public const int ApplicationDescriptionApplicationUriIPAddressInvalid = 1004;
		public const int ApplicationDescriptionProductUriNullOrEmpty = 1005;
		public const int ApplicationDescriptionApplicationNameNullOrEmpty = 1006;
		public const int ApplicationDescriptionDiscoveryUrlsNull = 1007;
		public const int ApplicationDescriptionDiscoveryUrlsEmpty = 1008;
		public const int ApplicationDescriptionApplicationTypeClient = 1009;
		public const int ApplicationDescriptionApplicationTypeDiscoveryServer = 1010;

		/// <summary>
		/// 1020 opens a separate decade, so the 1011-1019 values stay free for more
		/// ApplicationDescription checks.
		/// </summary>
		public const int ServerFoundBaseUrlDuplicate = 1020;


		// Session, Publish Request/Response (code 20xx)

		public const int EndpointSelectionCandidateReport = 2001;

		/// <summary>
		/// Outcomes of endpoint selection follow the candidate report 2001 in the same decade; 2011
		/// starts the matching user-token report.
		/// </summary>
		public const int SelectedEndpointWithZeroSecurityLevel = 2002;
		public const int SelectedEndpointDoesNotUseSecurity = 2003;
		public const int SelectedEndpointUsesSecurity = 2004;

		/// <summary>
		/// "Overriden" is kept as spelled because callers refer to the constant by name. The
		/// suppression silences the spelling rule for that word only.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Overriden")]
		public const int SelectedEndpointSiteOverriden = 2005;

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Overriden")]
		public const int SelectedEndpointSiteNotOverriden = 2006;

		public const int UserTokenSelectionCandidateReport = 2011;

		/// <summary>
		/// Session lifecycle IDs 2021-2026 mirror the engine's 101-106.
		/// </summary>
		public const int SessionConnecting = 2021;
		public const int SessionConnectFailure = 2022;
		public const int SessionConnectSuccess = 2023;
		public const int SessionDisconnecting = 2024;
		public const int SessionDisconnected = 2025;
		public const int SessionReconnectionPlan = 2026;

		public const int SessionEndpointSelected = 2031;
		public const int SessionCloseFailure = 2032;

		/// <summary>
		/// Certificate validation has its own decade. The two fallback outcomes, rejected (2042)
		/// and accepted (2043), sit next to the error that leads to them.
		/// </summary>
		public const int ServerCertificateValidationError = 2041;
		public const int ServerCertificateFallbackRejected = 2042;
		public const int ServerCertificateFallbackAccepted = 2043;

		/// <summary>
		/// Publish and acknowledge events run contiguously from 2051 to 2063, a thirteen-value run
		/// that fills the 206x decade as well. For that reason the keep-alive overflow starts at
		/// 2071.
		/// </summary>
		public const int SessionPublishError = 2051;
		public const int AvailableSequenceNumbersEmpty = 2052;
		public const int AvailableSequenceNumberAlreadyAcknowledged = 2053;
		public const int AvailableSequenceNumberUnknown = 2054;
		public const int SequenceNumberNotAsRequested = 2055;
		public const int SequenceNumberZero = 2056;
		public const int SequenceNumberReused = 2057;
		public const int NotificationMessageEmpty = 2058;
		public const int NotificationAcknowledgeResultCountIncorrect = 2059;
		public const int NotificationAcknowledgeDiagnosticsCountIncorrect = 2060;
		public const int NotificationAcknowledgeError = 2061;
		public const int PublishResponseSubscriptionIdUnknown = 2062;
		public const int PendingMessageListOverflow = 2063;

		public const int KeepAliveQueueOverflow = 2071;

		/// <summary>
		/// EndpointDescription checks are a sixteen-value run, 2101-2116, that covers both the 210x
		/// and 211x decades. The next group therefore starts at 2121.
		/// </summary>
		public const int EndpointDescriptionEndpointUrlNull = 2101;
		public const int EndpointDescriptionEndpointUrlEmpty = 2102;
		public const int EndpointDescriptionEndpointUrlInvalid = 2103;
		public const int EndpointDescriptionEndpointUrlHostNotInCertificate = 2104;
		public const int EndpointDescriptionServerNullOrEmpty = 2105;
		public const int EndpointDescriptionApplicationUriNullOrEmpty = 2106;
		public const int EndpointDescriptionDiscoveryUrlsNull = 2107;
		public const int EndpointDescriptionDiscoveryUrlsEmpty = 2108;
		public const int EndpointDescriptionApplicationTypeClient = 2109;
		public const int EndpointDescriptionSecurityModeInvalid = 2110;
		public const int EndpointDescriptionSecurityPolicyUriEmpty = 2111;
		public const int EndpointDescriptionSecurityPolicyUriInvalid = 2112;
		public const int EndpointDescriptionIssuedTokenTypeEmpty = 2113;
		public const int EndpointDescriptionTransportProfileUriEmpty = 2114;
		public const int EndpointDescriptionTransportProfileUriInvalid = 2115;
		public const int EndpointDescriptionServerCertificateInvalid = 2116;

		/// <summary>
		/// Session identity, token, timeout, nonce, software-certificate and signature checks each
		/// take one decade, from 2121 up to 2181.
		/// </summary>
		public const int SessionIdDuplicate = 2121;
		public const int SessionIdNull = 2122;
		public const int SessionIdStringEmpty = 2123;

		public const int AuthenticationTokenDuplicate = 2131;
		public const int AuthenticationTokenNull = 2132;

		/// <summary>
		/// The suppression covers the word "long" in the name. The same happens for "short" on the
		/// other timeout and nonce IDs.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
		public const int RequestedSessionTimeoutUnusuallyLong = 2141;

		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short")]
		public const int RequestedSessionTimeoutUnusuallyShort = 2142;

		/// <summary>
		/// Revised-timeout events are 2151-2155. The requested-timeout events use only 2141-2142.
		/// </summary>
		public const int RevisedSessionTimeoutBelowMinimum = 2151;
		public const int RevisedSessionTimeoutDifferent = 2152;
		public const int RevisedSessionTimeoutUnusuallyExtended = 2153;

		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
		public const int RevisedSessionTimeoutUnusuallyLong = 2154;

		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short")]
		public const int RevisedSessionTimeoutUnusuallyShort = 2155;

		public const int ServerNonceDuplicate = 2161;
		public const int ServerNonceNull = 2162;

		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short")]
		public const int ServerNonceTooShort = 2163;

		public const int ServerSoftwareCertificatesEmpty = 2171;
		public const int ServerSoftwareCertificateProductUriNull = 2172;
		public const int ServerSoftwareCertificateProductUriUnknown = 2173;
		public const int ServerSoftwareCertificateProductUriNotFound = 2174;

		public const int ServerSignatureEmpty = 2181;

		/// <summary>
		/// 2191 and 2192 both concern the maximum request message size and sit in one decade.
		/// </summary>
		public const int MaxRequestMessageSizeUnusuallyLargeRelative = 2191;
		public const int MaxRequestMessageSizeDeterminedByServer = 2192;

		public const int ClientSoftwareCertificateIncorrectResultCount = 2201;
		public const int ClientSoftwareCertificateRejectedByServer = 2202;

		/// <summary>
		/// 2211 is the last session-range ID. UAErrorCodes uses the same name with value 2215, so
		/// the two numbers are not interchangeable.
		/// </summary>
		public const int ServerEndpointsDoNotMatchDiscovery = 2211;


		// Client Subscription, Monitored Item (code=30xx)

		public const int SubscriptionPerformChangesFailure = 3001;
		/// <summary>
		/// 3001-3003 cover failures of subscription changes: perform, compensate and remove.
		/// </summary>
		public const int SubscriptionCompensateChangesFailure = 3002;
		public const int SubscriptionRemoveFailure = 3003;

		/// <summary>
		/// Publishing state changes, republish, publish-time checks, notification checks and queue
		/// overflow each get their own decade, from 301x to 306x.
		/// </summary>
		public const int PublishingCountsAdjusted = 3011;
		public const int PublishingStopped = 3012;
		public const int PublishingRecovered = 3013;

		public const int RepublishMissingMessages = 3021;

		public const int PublishTimeAhead = 3031;
		public const int PublishTimeStale = 3032;

		public const int DataChangeNotificationMonitoredItemsEmpty = 3041;
		/// <summary>
		/// 3051-3053 follow 3041 in a new decade, so data-change and per-item notification checks
		/// are numbered apart.
		/// </summary>
		public const int MonitoredItemNotificationClientHandleUnknown = 3051;
		public const int MonitoredItemNotificationServerTimestampAhead = 3052;
		public const int MonitoredItemNotificationSourceTimestampAhead = 3053;

		public const int PublishStatusChangedQueueOverflow = 3061;

		/// <summary>
		/// 31xx holds checks on values returned when a subscription is created or modified.
		/// </summary>
		public const int SubscriptionIdDuplicate = 3101;

		/// <summary>
		/// In each revised-parameter group here, "Different" comes first and the tolerance checks
		/// follow.
		/// </summary>
		public const int RevisedPublishingIntervalDifferent = 3111;
		public const int RevisedPublishingIntervalAboveToleranceRange = 3112;
		public const int RevisedPublishingIntervalBelowToleranceRange = 3113;

		public const int RevisedMaxKeepAliveCountDifferent = 3121;
		public const int RevisedMaxKeepAliveCountAboveToleranceRange = 3122;
		public const int RevisedMaxKeepAliveCountBelowToleranceRange = 3123;

		/// <summary>
		/// The lifetime group inserts BelowMinimum at 3132. That moves its tolerance IDs to 3133
		/// and 3134 instead of the x2/x3 used for the interval and keep-alive groups.
		/// </summary>
		public const int RevisedLifetimeCountDifferent = 3131;
		public const int RevisedLifetimeCountBelowMinimum = 3132;
		public const int RevisedLifetimeCountAboveToleranceRange = 3133;
		public const int RevisedLifetimeCountBelowToleranceRange = 3134;

	  /// <summary>
	  /// 3201 opens the 32xx hundred, apart from the 31xx revised-parameter checks.
	  /// </summary>
	  public const int StatusSubscriptionFailure = 3201;

		/// <summary>
		/// Monitored-item IDs use the 4xxx range even though they share the 30xx heading above. No
		/// constant in this class has the value 4001 or 4002.
		/// </summary>
		public const int MonitoredItemDeleteError = 4003;

		public const int MonitoredItemIdInvalid = 4101;
		public const int MonitoredItemIdDuplicate = 4102;

		/// <summary>
		/// Here "Different" comes last (4114, 4125), not first as in 311x-313x. The final digit
		/// therefore does not stand for the same kind of check across groups.
		/// </summary>
		public const int RevisedSamplingIntervalInvalid = 4111;
		public const int RevisedSamplingIntervalAboveToleranceRange = 4112;
		public const int RevisedSamplingIntervalBelowToleranceRange = 4113;
		public const int RevisedSamplingIntervalDifferent = 4114;

		/// <summary>
		/// The queue-size group has five values because IsNotOne (4122) comes before the tolerance
		/// checks.
		/// </summary>
		public const int RevisedQueueSizeInvalid = 4121;
		public const int RevisedQueueSizeIsNotOne = 4122;
		public const int RevisedQueueSizeAboveToleranceRange = 4123;
		public const int RevisedQueueSizeBelowToleranceRange = 4124;
		public const int RevisedQueueSizeDifferent = 4125;
	}

} // namespace
