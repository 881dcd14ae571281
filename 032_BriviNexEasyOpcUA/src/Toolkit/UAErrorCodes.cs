/*
 * Defines the public integer error codes that the UA toolkit reports, grouped into hundred-wide
 * bands named by range comments. Several names also appear in UAEngineEventIds with different
 * numbers, for example SessionIdDuplicate is 2205 here and 2121 there. An error code and an event
 * ID must therefore not be compared or swapped. As public consts, these values are compiled into
 * callers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// OPC UA error codes.
	/// </summary>
	[ComVisible(false)]
	public static class UAErrorCodes
	{
		// 200-299: Configuration errors

		/// <summary>Configuration file contains invalid instance of SDK ApplicationConfiguration.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		public const int SdkApplicationConfigurationTypeMismatch = 201;

		/// <summary>Internal application configuration stream could not be retrieved.</summary>
		public const int CouldNotRetrieveInternalApplicationConfigurationStream = 202;

		/// <summary>Null application certificate in configuration SecurityConfiguration.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "InSecurity")]
		public const int NullApplicationCertificateInSecurityConfiguration = 203;

		/// <summary>No SDK client configuration is available.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		public const int NoSdkApplicationConfigurationAvailable = 204;


		// 1200-1299: Discovery errors

		public const int DiscoverApplicationsDiscoveryUrlInvalid = 1201;


		// 2200-2299: Session errors

		public const int EndpointSelectionDiscoveryUrlInvalid = 2201;
		/// <summary>
		/// Session error codes are packed one after another from 2201 to 2218 with no decade gaps.
		/// A new session code takes 2219.
		/// </summary>
		public const int RevisedSessionTimeoutBelowMinimum = 2202;
		public const int CannotSelectBestEndpoint = 2203;
		public const int ClientEngineNotConnected = 2204;
		public const int SessionIdDuplicate = 2205;
		public const int SessionIdNull = 2206;
		public const int SessionIdStringEmpty = 2207;
		public const int ServerNonceNull = 2208;

		/// <summary>
		/// The suppression lets "Short" stay in the name despite the type-name rule. Here it has no
		/// MessageId, unlike the event-ID counterpart.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public const int ServerNonceTooShort = 2209;

		public const int ServerNonceDuplicate = 2210;
		public const int ServerSignatureEmpty = 2211;
		public const int ServerSoftwareCertificateProductUriNotFound = 2212;
		public const int AuthenticationTokenDuplicate = 2213;
		public const int AuthenticationTokenNull = 2214;
		public const int ServerEndpointsDoNotMatchDiscovery = 2215;
		/// <summary>
		/// AllSubscriptionsStopped and SessionConnectTimeout have no counterpart among the engine
		/// event IDs.
		/// </summary>
		public const int AllSubscriptionsStopped = 2216;
		public const int SessionConnectTimeout = 2217;
		public const int NoMessageSecurityModeAllowed = 2218;


		// 2300-2399: Generic operation result errors

		public const int DataValueNotProvided = 2301;
		/// <summary>
		/// Generic operation-result codes run from 2301 to 2316 without gaps.
		/// </summary>
		public const int TargetNodeIsInAnotherServer = 2302;
		public const int NodeNamespaceUriUnknown = 2303;
		public const int CannotObtainNamespaceUriString = 2304;
		public const int NoTranslateBrowsePathTargetFound = 2305;
		public const int EncounteredReferenceToAnotherServer = 2306;
		public const int SessionNotConnected = 2307;
		public const int FloatNotANumber = 2308;
		public const int DoubleNotANumber = 2309;
		public const int ElementConversionWarnings = 2310;

		/// <summary>
		/// The suppression only allows the spelling "Infos" in the name.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Infos")]
		public const int NoDiagnosticsInfosReturned = 2311;

		public const int FewerReadResultsReturned = 2312;
		public const int RangeLimitsReversed = 2313;
		public const int NoSourceTimestampReturned = 2314;
		public const int NoServerTimestampReturned = 2315;
		public const int RemainingPathIndexInvalid = 2316;

		// 2400-2499: Monitored item errors

		public const int NotGoodStatus = 2401;
		/// <summary>
		/// The 2400-2499 band holds monitored-item codes based on values (2401-2403), apart from
		/// the 4200-4299 band for monitored-item IDs and revised parameters.
		/// </summary>
		public const int NullValue = 2402;
		public const int NotAnInt32 = 2403;


		// 2500-2599: Engine and client errors

		public const int ServerShutdown = 2501;


		// 3200-3299: Client Subscription error codes

		public const int ClientSessionNotConnected = 3201;
		/// <summary>
		/// SubscriptionIdDuplicate is 3202 here but 3101 as an event ID, and
		/// RevisedLifetimeCountBelowMinimum is 3203 here but 3132 as an event ID.
		/// </summary>
		public const int SubscriptionIdDuplicate = 3202;
		public const int RevisedLifetimeCountBelowMinimum = 3203;
		public const int SubscriptionPriorityZero = 3204;

		/// <summary>
		/// 3211 starts a new decade after 3201-3204 and keeps publishing-state codes apart from
		/// setup codes.
		/// </summary>
		public const int PublishingStopped = 3211;


		// 4200-4299: Monitored item errors

		public const int MonitoredItemIdInvalid = 4201;
		/// <summary>
		/// 4201-4204 follow the event-ID order of IDs, then sampling interval, then queue size, but
		/// are numbered one after another.
		/// </summary>
		public const int MonitoredItemIdDuplicate = 4202;
		public const int RevisedSamplingIntervalInvalid = 4203;
		public const int RevisedQueueSizeInvalid = 4204;

		/// <summary>
		/// 4301 opens the 43xx hundred, past the 4200-4299 band commented above.
		/// </summary>
		public const int QueueOverflowNoOversampling = 4301;
	}

} // namespace
