using System.Runtime.InteropServices;

using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Error codes of <see cref="UAClientEngineException"/>, under the names its message table uses.
    /// The numbers are the ones of <see cref="UAErrorCodes"/>.
    /// </summary>
    [ComVisible(false)]
    internal static class UAEngineErrorCode
    {
        public const int AllSubscriptionsStopped = UAErrorCodes.AllSubscriptionsStopped;
        public const int CannotSelectBestEndpoint = UAErrorCodes.CannotSelectBestEndpoint;
        public const int CheckSdkRevisedSessionTimeout_BelowMinimum = UAErrorCodes.RevisedSessionTimeoutBelowMinimum;
        public const int ClientEngineNotConnected = UAErrorCodes.ClientEngineNotConnected;
        public const int ClientSessionNotConnected = UAErrorCodes.ClientSessionNotConnected;
        public const int CouldNotRetrieveInternalApplicationConfigurationStream = UAErrorCodes.CouldNotRetrieveInternalApplicationConfigurationStream;
        public const int Create_AuthenticationTokenDuplicate = UAErrorCodes.AuthenticationTokenDuplicate;
        public const int Create_AuthenticationTokenNull = UAErrorCodes.AuthenticationTokenNull;
        public const int Create_ServerEndpointsDoNotMatchDiscovery = UAErrorCodes.ServerEndpointsDoNotMatchDiscovery;
        public const int Create_ServerNonceDuplicate = UAErrorCodes.ServerNonceDuplicate;
        public const int Create_ServerNonceTooShort = UAErrorCodes.ServerNonceTooShort;
        public const int Create_ServerSignatureEmpty = UAErrorCodes.ServerSignatureEmpty;
        public const int Create_ServerSoftwareCertificateProductUriNotFound = UAErrorCodes.ServerSoftwareCertificateProductUriNotFound;
        public const int Create_SessionIdDuplicate = UAErrorCodes.SessionIdDuplicate;
        public const int Create_SessionIdNull = UAErrorCodes.SessionIdNull;
        public const int Create_SessionIdStringEmpty = UAErrorCodes.SessionIdStringEmpty;
        public const int DataValueNotProvided = UAErrorCodes.DataValueNotProvided;
        public const int DiscoverApplicationsDiscoveryUrlInvalid = UAErrorCodes.DiscoverApplicationsDiscoveryUrlInvalid;
        public const int DoubleNotANumber = UAErrorCodes.DoubleNotANumber;
        public const int ElementConversionWarnings = UAErrorCodes.ElementConversionWarnings;
        public const int FewerReadResultsReturned = UAErrorCodes.FewerReadResultsReturned;
        public const int FloatNotANumber = UAErrorCodes.FloatNotANumber;
        public const int GetNamespaceUriString_CannotObtain = UAErrorCodes.CannotObtainNamespaceUriString;
        public const int MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null = UAErrorCodes.NullApplicationCertificateInSecurityConfiguration;
        public const int MakeMessage_SessionConnectTimeout = UAErrorCodes.SessionConnectTimeout;
        public const int MonitoredItemIdDuplicate = UAErrorCodes.MonitoredItemIdDuplicate;
        public const int MonitoredItemIdInvalid = UAErrorCodes.MonitoredItemIdInvalid;
        public const int NoDiagnosticsInfosReturned = UAErrorCodes.NoDiagnosticsInfosReturned;
        public const int NoMessageSecurityModeAllowed = UAErrorCodes.NoMessageSecurityModeAllowed;
        public const int NoSdkApplicationConfigurationAvailable = UAErrorCodes.NoSdkApplicationConfigurationAvailable;
        public const int NoServerTimestampReturned = UAErrorCodes.NoServerTimestampReturned;
        public const int NoSourceTimestampReturned = UAErrorCodes.NoSourceTimestampReturned;
        public const int NodeNamespaceUriUnknown = UAErrorCodes.NodeNamespaceUriUnknown;
        public const int NotAnInt32 = UAErrorCodes.NotAnInt32;
        public const int NotGoodStatus = UAErrorCodes.NotGoodStatus;
        public const int NullValue = UAErrorCodes.NullValue;
        public const int PublishingStopped = UAErrorCodes.PublishingStopped;
        public const int QueueOverflowNoOversampling = UAErrorCodes.QueueOverflowNoOversampling;
        public const int RangeLimitsReversed = UAErrorCodes.RangeLimitsReversed;
        public const int RemainingPathIndexInvalid = UAErrorCodes.RemainingPathIndexInvalid;
        public const int ResolveNodeDescriptorArray_TargetNodeIsInAnotherServer = UAErrorCodes.TargetNodeIsInAnotherServer;
        public const int RevisedLifetimeCountBelowMinimum = UAErrorCodes.RevisedLifetimeCountBelowMinimum;
        public const int RevisedQueueSizeInvalid = UAErrorCodes.RevisedQueueSizeInvalid;
        public const int RevisedSamplingIntervalInvalid = UAErrorCodes.RevisedSamplingIntervalInvalid;
        public const int SdkApplicationConfigurationTypeMismatch = UAErrorCodes.SdkApplicationConfigurationTypeMismatch;
        public const int ServerNonceNull = UAErrorCodes.ServerNonceNull;
        public const int ServerShutdown = UAErrorCodes.ServerShutdown;
        public const int SubscriptionIdDuplicate = UAErrorCodes.SubscriptionIdDuplicate;
        public const int SubscriptionPriorityZero = UAErrorCodes.SubscriptionPriorityZero;
        public const int TranslateBrowsePaths_EncounteredReferenceToAnotherServer = UAErrorCodes.EncounteredReferenceToAnotherServer;
        public const int TranslateBrowsePaths_NoTargetFound = UAErrorCodes.NoTranslateBrowsePathTargetFound;
        public const int UAClientSessionBase_EndpointSelectionDiscoveryUrlInvalid = UAErrorCodes.EndpointSelectionDiscoveryUrlInvalid;
        public const int WaitForConnectAndLock_SessionNotConnected = UAErrorCodes.SessionNotConnected;
    } // UAEngineErrorCode
}
