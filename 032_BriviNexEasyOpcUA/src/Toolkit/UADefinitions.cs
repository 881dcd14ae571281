using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// OPC UA definitions (internal).
	/// </summary>
	internal static class UADefinitions
	{
		/// <summary>
		/// Limit on the length of the list of acknowledged messages (as they are not removed immediately).
		/// </summary>
		public const int AcknowledgedMessagesLimit = 100;

		/// <summary>
		/// Compile-time constants are inlined into callers, so changing any value here needs a
		/// rebuild of every assembly that uses it.
		/// </summary>
		public const bool AllowCertificatePrompt = true;

		/// <summary>
		/// Allow domain prompting when selecting endpoint.
		/// </summary>
		public const bool AllowEndpointDomainPrompt = true;

		/// <summary>
		/// Every message security mode is allowed; code 2218 in UAErrorCodes,
		/// NoMessageSecurityModeAllowed, exists for the case where none is.
		/// </summary>
		public const UAMessageSecurityModes AllowedMessageSecurityModes = UAMessageSecurityModes.All;

		/// <summary>
		/// Publish times ahead of the client clock are tolerated up to PublishTimeAdvanceLimit;
		/// event 3031 reports them.
		/// </summary>
		public const bool AllowPublishTimeAhead = true;

		/// <summary>
		/// Stale publish times are tolerated up to PublishTimeStalenessLimit; event 3032 reports
		/// them.
		/// </summary>
		public const bool AllowPublishTimeStale = true;


		/// <summary>Default value for UAClientEngineOptions.ApplicationCertificateStore</summary>
		public const string ApplicationCertificateStore = @"%CommonApplicationData%\OPC Foundation\CertificateStores\MachineDefault";

		/// <summary>Default value for UAClientEngineOptions.ApplicationCertificateSubject</summary>
		public const string ApplicationCertificateSubject = "";

		/// <summary>Default value for UAClientEngineOptions.ApplicationName</summary>
		public const string ApplicationName = "";

		/// <summary>Default value for UAClientEngineOptions.ApplicationUriString</summary>
		public const string ApplicationUriString = "";

		/// <summary>
		/// Assumed minimum (extrapolated) future RevisedKeepAliveCount.
		/// </summary>
		public const int AssumedMinimumKeepAliveCount = 2;

		/// <summary>
		/// Assumed minimum (extrapolated) future RevisedLifetimeCount.
		/// </summary>
		public const int AssumedMinimumLifetimeCount = 2 * 3;

		/// <summary>
		/// Assumed bottom value for revised subscription publishing interval, in ms.
		/// </summary>
		public const int AssumedMinimumPublishingInterval = 100;

		/// <summary>
		/// The Check* switches below are all off, so the validations they guard are skipped by
		/// default.
		/// </summary>
		public const bool CheckApplicationDescription = false;

		public const bool CheckAvailableSequenceNumbers = false;

		public const bool CheckBrowseResults = false;

		/// <summary>
		/// Check the endpoint host domain in endpoint selection.
		/// </summary>
		public const bool CheckEndpointDomain = false;

		/// <summary>
		/// Check the Endpoint URL in endpoint selection.
		/// </summary>
		public const bool CheckEndpointUrl = false;

		/// <summary>
		/// No summary describes this switch or the next one; their meaning follows only from their
		/// names.
		/// </summary>
		public const bool CheckMonitoredItemId = false;
		public const bool CheckNotificationMessage = false;

		public const bool CheckSecurityMode = false;

		public const bool CheckSecurityPolicyUri = false;

		/// <summary>
		/// Check the values of ApplicationDescription fields of the server application.
		/// </summary>
		public const bool CheckServerApplication = false;

		/// <summary>
		/// Check the values of ApplicationDescription fields of the server software certificates.
		/// </summary>
		public const bool CheckServerCertificate = false;

		public const bool CheckSessionId = false;

		public const bool CheckSubscriptionId = false;

		public const bool CheckTransportProfileUri = false;

		/// <summary>
		/// Check the list of returned UserIdentityTokenPolicy instances.
		/// </summary>
		public const bool CheckUserIdentityTokens = false;

		/// <summary>The name of the &lt;configSections&gt; section in configuration file. Should match the application *namespace*.</summary>
		public const string ConfigSectionName = "UAClientEngine";

		/// <summary>
		/// A flags combination, so both the internal configuration and the application
		/// configuration file are sources.
		/// </summary>
		public const UAConfigurationSources ConfigurationSources = UAConfigurationSources.Internal | UAConfigurationSources.AppConfig;

		/// <summary>
		/// Chunk size when sending CreateMonitoredItems requests.
		/// </summary>
		public const int CreateMonitoredItemsChunkSize = 500;

		/// <summary>
		/// Chunk size when sending DeleteMonitoredItems requests.
		/// </summary>
		public const int DeleteMonitoredItemsChunkSize = 500;

		/// <summary>
		/// None means no server diagnostics are requested by default.
		/// </summary>
		public const UADiagnosticsMasks DiagnosticsMasks = UADiagnosticsMasks.None;

		/// <summary>
		/// How long the client engine will wait for FindServers/GetEndpoints calls to return.
		/// </summary>
		public const int DiscoveryTimeout = 15000;

		/// <summary>
		/// Application description applicationName length limit.
		/// </summary>
		public const int DisplayNameLengthLimit = 1000;

		/// <summary>
		/// How long the client engine will wait for endpoint selection to return; gives the user some time to browse.
		/// </summary>
		public const int EndpointSelectionTimeout = 30000;

		/// <summary>
		/// How long the internal engine control thread will wait between reconnector thread.
		/// </summary>
		public const int EngineReconnectorTimeout = 1000;

		/// <summary>
		/// 10 * 60 * 1000 = 600000 ms, that is ten minutes.
		/// </summary>
		public const int EngineRetrialDelay = 10 * 60 * 1000;

		/// <summary>
		/// How long the internal session control thread will wait before starting a new garbage collection.
		/// </summary>
		public const int GarbageCollectionPeriod = 2000;

		/// <summary>
		/// How long the internal session control thread will wait for garbage collector to respond.
		/// </summary>
		public const int GarbageCollectorTimeout = 1000;

		/// <summary>
		/// Limit on the length of the KeepAlive detection queue.
		/// </summary>
		public const int KeepAliveQueueLimit = 100;

		/// <summary>
		/// Percentual coefficient that adjustes mismatch between RevisedLifetimeCount and UAClientSubscriptionOptions.LifetimeCount.
		/// </summary>
		public const float LifetimeCountToleranceFactor = 0;

		/// <summary>Default value for UAClientEngineOptions.LocaleId</summary>
		public const string LocaleId = "";

		/// <summary>
		/// Relative (percentual) tolerance factor for detecting logical staleness of monitored item notification messages.
		/// </summary>
		public const float LogicalStalenessFactor = 1;

		/// <summary>
		/// Tolerance for detecting logical staleness of monitored item notification messages.
		/// </summary>
		public const int LogicalStalenessTolerance = 5;

		/// <summary>
		/// Must be in synch with the corresponding constant defined in UAClientSessionOptions.cs.
		/// </summary>
		public const int LongestNormalRequestedSessionTimeout = 1800000;

		/// <summary>
		/// Should be changed when the corresponding constant defined in UAClientSessionOptions.cs is changed.
		/// </summary>
		public const int LongestNormalRevisedSessionTimeout = 1800000;

		/// <summary>
		/// Percentual coefficient that adjustes mismatch between RevisedMaxKeepAliveCount and UAClientSubscriptionOptions.KeepAliveCount.
		/// </summary>
		public const float MaxKeepAliveCountToleranceFactor = 0;

		/// <summary>
		/// int.MaxValue - 1 = 2147483646 ms, roughly 24.8 days, which keeps the value one below the
		/// int maximum.
		/// </summary>
		public const double MaxLifetimeDueTime = int.MaxValue - 1;

		/// <summary>
		/// A factor of 5 sets how many times larger than normal a maximum request size has to be
		/// before it counts as unusually large (event 2191).
		/// </summary>
		public const float MaximumRequestSizeUnusuallyLargeFactor = 5;

		/// <summary>
		/// A Negative sign, from BaseLib, sets the preference direction used when ranking message
		/// security.
		/// </summary>
		public const BaseLib.Sign MessageSecurityPreference = BaseLib.Sign.Negative;

		/// <summary>
		/// Chunk size when sending ModifyMonitoredItems requests.
		/// </summary>
		public const int ModifyMonitoredItemsChunkSize = 500;

		/// <summary>
		/// How long the internal session control thread will wait just after an error during monitored item transactions.
		/// </summary>
		public const int MonitoredItemRetrialDelay = 60000;

		/// <summary>
		/// Limit which defines how much future can be a MonitoredItem notification TimeStamp.
		/// </summary>
		public const double MonitoredItemTimestampAdvanceLimit = 3600000.0 * 23;  // 23 hours

		/// <summary>
		/// True means discovery requests may run in parallel rather than one after another.
		/// </summary>
		public const bool ParallelDiscovery = true;

		/// <summary>
		/// Limit on the length of the PendingMessages queue.
		/// </summary>
		public const int PendingMessagesLimit = 100;

		/// <summary>
		/// Number of messages to reserve part of the array for ahead of time.
		/// </summary>
		public const int PendingMessagesPreallocate = 2;

		/// <summary>
		/// Relative (percentual) tolerance factor for detecting physical staleness of messages returned by Publish requests.
		/// </summary>
		public const float PhysicalStalenessFactor = 1;

		/// <summary>
		/// Tolerance for detecting physical staleness (i.e. lateness of receiving) of messages, in ms.
		/// </summary>
		public const int PhysicalStalenessTolerance = 1000 * 2; // 2 seconds
		
		/// <summary>Default value for UAClientEngineOptions.ProductUriString</summary>
		public const string ProductUriString = "";

		/// <summary>
		/// Percentual coefficient that adjustes mismatch between RevisedPublishingInterval and UAClientSubscriptionOptions.PublishingInterval.
		/// </summary>
		public const float PublishingIntervalToleranceFactor = 0;

		/// <summary>
		/// Limit on the length of client event PublishStatusChanged queue.
		/// </summary>
		public const int PublishStatusChangedQueueLimit = 100;

		/// <summary>
		/// 3600000.0 * 23 = 82800000 ms, that is 23 hours. A double is used because the value is
		/// compared against time differences.
		/// </summary>
		public const double PublishTimeAdvanceLimit = 3600000.0 * 23;  // 23 hours

		/// <summary>
		/// Same 23-hour bound, applied to how far in the past a publish time may be.
		/// </summary>
		public const double PublishTimeStalenessLimit = 3600000.0 * 23;  // 23 hours

		/// <summary>
		/// Limit which defines how much future can be the monitored item value SourceTimeStamp or the ServerTimeStamp.
		/// </summary>
		public const double ReadTimestampAdvanceLimit = 3600000.0 * 23;

		/// <summary>
		/// How long the internal session control thread will wait just after an error during reconnection attempt.
		/// </summary>
		public const int ReconnectionPeriod = 5000;

		/// <summary>
		/// These Require* switches are off, so the strict server checks they guard do not fail the
		/// operation by default.
		/// </summary>
		public const bool RequireEndpointHostMatchCertificate = false;
		public const bool RequireMatchingServerSoftwareCertificates = false;
		public const bool RequireMinimumRevisedLifetimeCount = false;
		public const bool RequireNonEmptyServerSignature = false;
		public const bool RequireServerEndpointsMatchDiscovery = false;
		public const bool RequireTimestampsAsRequested = false;
		public const bool RequireUniqueAuthenticationToken = false;
		public const bool RequireUniqueServerNonce = false;
		public const bool RequireValidAuthenticationToken = false;
		public const bool RequireValidDiscoveryUrls = false;
		public const bool RequireValidRevisedQueueSize = false;
		public const bool RequireValidRevisedSamplingInterval = false;
		public const bool RequireValidServerNonce = false;

		/// <summary>
		/// Percentual coefficient that adjustes mismatch between RevisedQueueSize and UAMonitoredItemOptions.QueueSize.
		/// </summary>
		public const float RevisedQueueSizeToleranceFactor = 5;
  
		/// <summary>
		/// Percentual coefficient that adjustes mismatch between RevisedSamplingInterval and UAMonitoredItemOptions.MonitoredItemCreateRequest.RequestedParameters.SamplingInterval.
		/// </summary>
		public const float RevisedSamplingIntervalToleranceFactor = 5;
  
		/// <summary>
		/// True means the engine picks the best endpoint automatically; code 2203,
		/// CannotSelectBestEndpoint, reports when that fails.
		/// </summary>
		public const bool SelectBestEndpoint = true;

		/// <summary>
		/// Sampling interval of monitored item for observing status of a session.
		/// </summary>
		public const int SamplingInterval = 1000;

		/// <summary>
		/// Off by default, so notification values and reference descriptions pass through without
		/// sanitizing.
		/// </summary>
		public const bool SanitizeNotificationDataValue = false;
		public const bool SanitizeReferenceDescriptions = false;

		/// <summary>
		/// How long the client engine will wait before returning server connection error to the main application, in the background thread.
		/// </summary>
		public const int ServerShutdownRetrialDelay = 10000;

		/// <summary>
		/// Close waits up to 10 s and connect waits up to 60 s, both in ms; code 2217 reports a
		/// connect timeout.
		/// </summary>
		public const int SessionCloseTimeout = 10000;
		public const int SessionConnectTimeout = 60000;

		/// <summary>
		/// How long the reconnector thread waits between calls.
		/// </summary>
		public const int SessionHoldPeriod = 5000;

		/// <summary>
		/// Default KeepAlive interval of SDK client session.
		/// </summary>
		public const int SessionKeepAliveInterval = 5000;

		/// <summary>
		/// Default KeepAlive interval during debugging (if UAClientSessionOptions.IsDebuggingOrAssociated()).
		/// </summary>
		public const int SessionKeepAliveIntervalDebug = 24 * 60 * 60 * 1000;

		/// <summary>
		/// How long the internal session control thread will wait for reconnector thread to respond.
		/// </summary>
		public const int SessionReconnectorTimeout = 1000;

		/// <summary>
		/// How long the internal session control thread will wait just after connecting attempt.
		/// </summary>
		public const int SessionRetrialDelay = 10000;

		/// <summary>
		/// How long the client engine will wait on response and all other calls to session.
		/// </summary>
		public const int SessionTimeout = 60000;

		/// <summary>
		/// Value by which longest normal RevisedSessionTimeout is multiplied to get limit for an unusually losnger session timeout.
		/// </summary>
		public const float SessionTimeoutUnusuallyExtendedFactor = 5;

		/// <summary>
		/// A value of zero puts no lower bound on the revised session timeout.
		/// </summary>
		public const double ShortestAllowedRevisedSessionTimeout = 0;

		/// <summary>
		/// Must be in synch with the corresponding constant defined in UAClientSessionOptions.cs.
		/// </summary>
		public const int ShortestNormalRequestedSessionTimeout = 5000;

		/// <summary>
		/// Should be changed when the corresponding constant defined in UAClientSessionOptions.cs is changed.
		/// </summary>
		public const int ShortestNormalRevisedSessionTimeout = 5000;

		/// <summary>
		/// Limit to determine that revised session timeout needs comment as possibly unusually losnger.
		/// </summary>
		public const int ShortestRevisedSessionTimeoutUnusuallyExtended = 10000;

		/// <summary>
		/// Default sampling interval of the session status subscription (ms).
		/// </summary>
		public const int StatusSubscriptionSamplingInterval = 15000;

		/// <summary>
		/// Shortest (fastest) KeepAlive interval of client subscription.
		/// </summary>
		public const int SubscriptionFastestKeepAliveInterval = 5000;

		/// <summary>
		/// Shortest (fastest) KeepAlive interval during debugging (if UAClientSessionOptions.IsDebuggingOrAssociated()).
		/// </summary>
		public const int SubscriptionFastestKeepAliveIntervalDebug = 24 * 60 * 60 * 1000;

		/// <summary>
		/// Shortest (fastest) lifetime interval of client subscription.
		/// </summary>
		public const int SubscriptionFastestLifetimeInterval = 15000;

		/// <summary>
		/// Shortest (fastest) lifetime interval of client subscription during debugging (if UAClientSessionOptions.IsDebuggingOrAssociated()).
		/// </summary>
		public const int SubscriptionFastestLifetimeIntervalDebug = 24 * 60 * 60 * 1000 * 3;

		/// <summary>
		/// With the default 1000 ms publishing interval, a keep-alive count of 10 gives about 10 s
		/// between keep-alives.
		/// </summary>
		public const int SubscriptionKeepAliveCount = 10;

		/// <summary>
		/// 1000 publishing intervals at 1000 ms each gives a lifetime of about 1000 s. It must stay
		/// above the keep-alive count.
		/// </summary>
		public const int SubscriptionLifetimeCount = 1000;

		/// <summary>Default priority of client subscription.</summary>
		public const int SubscriptionPriority = 255;

		/// <summary>
		/// Default publishing interval of client subscription.
		/// </summary>
		public const int SubscriptionPublishingInterval = 1000;

		/// <summary>
		/// How long the internal session control thread will wait if creating or modifying a subscription has failed.
		/// </summary>
		public const int SubscriptionRetrialDelay = 3000;
		
		/// <summary>
		/// <c>true</c> means that exceptions thrown by user event handlers in failure mode are swallowed and not rethrown.
		/// </summary>
		/// <remarks>
		/// If <c>true</c>, the subscription would not get stopped by such exception. Back-reporting of the exception may be safe or not depending
		/// on the implementation of the wrapper ISubscriptionNotifier object used for invoking the event handlers.
		/// </remarks>
		public const bool SwallowNotificationsInFailure = true;

		/// <summary>Default value for UAClientEngineOptions.TrustedPeersCertificateStore</summary>
		public const string TrustedPeersCertificateStore = @"%CommonApplicationData%\OPC Foundation\CertificateStores\UA Applications";

		/// <summary>
		/// Defaults for endpoint update before connect, parallel notification, and strict URL
		/// matching.
		/// </summary>
		public const bool UpdateEndpointBeforeConnect = false;
		public const bool UseParallelNotifier = true;
		public const bool UseStrictUrlMatch = false;
	}

} // namespace
