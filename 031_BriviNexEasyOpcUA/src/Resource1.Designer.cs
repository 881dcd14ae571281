namespace BriviNex.EasyOpc.UA
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resource1 {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.UA.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string UABrowsePathConverter_ConvertTo_NotAUABrowsePath {
            get {
                return ResourceManager.GetString("UABrowsePathConverter_ConvertTo_NotAUABrowsePath", resourceCulture);
            }
        }

        internal static string UABrowsePathElementConverter_ConvertTo_NotAUABrowsePathElement {
            get {
                return ResourceManager.GetString("UABrowsePathElementConverter_ConvertTo_NotAUABrowsePathElement", resourceCulture);
            }
        }

        internal static string UAClientEngineException_AllSubscriptionsStopped {
            get {
                return ResourceManager.GetString("UAClientEngineException_AllSubscriptionsStopped", resourceCulture);
            }
        }

        internal static string UAClientEngineException_CannotSelectBestEndpoint {
            get {
                return ResourceManager.GetString("UAClientEngineException_CannotSelectBestEndpoint", resourceCulture);
            }
        }

        internal static string UAClientEngineException_CheckSdkRevisedSessionTimeout_BelowMinimum {
            get {
                return ResourceManager.GetString("UAClientEngineException_CheckSdkRevisedSessionTimeout_BelowMinimum", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ClientEngineNotConnected {
            get {
                return ResourceManager.GetString("UAClientEngineException_ClientEngineNotConnected", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ClientSessionNotConnected {
            get {
                return ResourceManager.GetString("UAClientEngineException_ClientSessionNotConnected", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ControllingParameter {
            get {
                return ResourceManager.GetString("UAClientEngineException_ControllingParameter", resourceCulture);
            }
        }

        internal static string UAClientEngineException_CouldNotRetrieveInternalApplicationConfigurationStream {
            get {
                return ResourceManager.GetString("UAClientEngineException_CouldNotRetrieveInternalApplicationConfigurationStream", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_AuthenticationTokenDuplicate {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_AuthenticationTokenDuplicate", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_AuthenticationTokenNull {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_AuthenticationTokenNull", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_ServerEndpointsDoNotMatchDiscovery {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_ServerEndpointsDoNotMatchDiscovery", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_ServerNonceDuplicate {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_ServerNonceDuplicate", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_ServerNonceTooShort {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_ServerNonceTooShort", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_ServerSignatureEmpty {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_ServerSignatureEmpty", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_ServerSoftwareCertificateProductUriNotFound {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_ServerSoftwareCertificateProductUriNotFound", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_SessionIdDuplicate {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_SessionIdDuplicate", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_SessionIdNull {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_SessionIdNull", resourceCulture);
            }
        }

        internal static string UAClientEngineException_Create_SessionIdStringEmpty {
            get {
                return ResourceManager.GetString("UAClientEngineException_Create_SessionIdStringEmpty", resourceCulture);
            }
        }

        internal static string UAClientEngineException_DataValueNotProvided {
            get {
                return ResourceManager.GetString("UAClientEngineException_DataValueNotProvided", resourceCulture);
            }
        }

        internal static string UAClientEngineException_DiscoverApplicationsDiscoveryUrlInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_DiscoverApplicationsDiscoveryUrlInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_DoubleNotANumber {
            get {
                return ResourceManager.GetString("UAClientEngineException_DoubleNotANumber", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ElementConversionWarnings {
            get {
                return ResourceManager.GetString("UAClientEngineException_ElementConversionWarnings", resourceCulture);
            }
        }

        internal static string UAClientEngineException_FewerReadResultsReturned {
            get {
                return ResourceManager.GetString("UAClientEngineException_FewerReadResultsReturned", resourceCulture);
            }
        }

        internal static string UAClientEngineException_FloatNotANumber {
            get {
                return ResourceManager.GetString("UAClientEngineException_FloatNotANumber", resourceCulture);
            }
        }

        internal static string UAClientEngineException_GetNamespaceUriString_CannotObtain {
            get {
                return ResourceManager.GetString("UAClientEngineException_GetNamespaceUriString_CannotObtain", resourceCulture);
            }
        }

        internal static string UAClientEngineException_MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null {
            get {
                return ResourceManager.GetString("UAClientEngineException_MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null", resourceCulture);
            }
        }

        internal static string UAClientEngineException_MakeMessage_SessionConnectTimeout {
            get {
                return ResourceManager.GetString("UAClientEngineException_MakeMessage_SessionConnectTimeout", resourceCulture);
            }
        }

        internal static string UAClientEngineException_MonitoredItemIdDuplicate {
            get {
                return ResourceManager.GetString("UAClientEngineException_MonitoredItemIdDuplicate", resourceCulture);
            }
        }

        internal static string UAClientEngineException_MonitoredItemIdInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_MonitoredItemIdInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NodeNamespaceUriUnknown {
            get {
                return ResourceManager.GetString("UAClientEngineException_NodeNamespaceUriUnknown", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NoDiagnosticsInfosReturned {
            get {
                return ResourceManager.GetString("UAClientEngineException_NoDiagnosticsInfosReturned", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NoMessageSecurityModeAllowed {
            get {
                return ResourceManager.GetString("UAClientEngineException_NoMessageSecurityModeAllowed", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NoSdkApplicationConfigurationAvailable {
            get {
                return ResourceManager.GetString("UAClientEngineException_NoSdkApplicationConfigurationAvailable", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NoServerTimestampReturned {
            get {
                return ResourceManager.GetString("UAClientEngineException_NoServerTimestampReturned", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NoSourceTimestampReturned {
            get {
                return ResourceManager.GetString("UAClientEngineException_NoSourceTimestampReturned", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NotAnInt32 {
            get {
                return ResourceManager.GetString("UAClientEngineException_NotAnInt32", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NotGoodStatus {
            get {
                return ResourceManager.GetString("UAClientEngineException_NotGoodStatus", resourceCulture);
            }
        }

        internal static string UAClientEngineException_NullValue {
            get {
                return ResourceManager.GetString("UAClientEngineException_NullValue", resourceCulture);
            }
        }

        internal static string UAClientEngineException_PublishingStopped {
            get {
                return ResourceManager.GetString("UAClientEngineException_PublishingStopped", resourceCulture);
            }
        }

        internal static string UAClientEngineException_QueueOverflowNoOversampling {
            get {
                return ResourceManager.GetString("UAClientEngineException_QueueOverflowNoOversampling", resourceCulture);
            }
        }

        internal static string UAClientEngineException_RangeLimitsReversed {
            get {
                return ResourceManager.GetString("UAClientEngineException_RangeLimitsReversed", resourceCulture);
            }
        }

        internal static string UAClientEngineException_RemainingPathIndexInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_RemainingPathIndexInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ResolveNodeDescriptorArray_TargetNodeIsInAnotherServer {
            get {
                return ResourceManager.GetString("UAClientEngineException_ResolveNodeDescriptorArray_TargetNodeIsInAnotherServer", resourceCulture);
            }
        }

        internal static string UAClientEngineException_RevisedLifetimeCountBelowMinimum {
            get {
                return ResourceManager.GetString("UAClientEngineException_RevisedLifetimeCountBelowMinimum", resourceCulture);
            }
        }

        internal static string UAClientEngineException_RevisedQueueSizeInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_RevisedQueueSizeInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_RevisedSamplingIntervalInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_RevisedSamplingIntervalInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_SdkApplicationConfigurationTypeMismatch {
            get {
                return ResourceManager.GetString("UAClientEngineException_SdkApplicationConfigurationTypeMismatch", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ServerNonceNull {
            get {
                return ResourceManager.GetString("UAClientEngineException_ServerNonceNull", resourceCulture);
            }
        }

        internal static string UAClientEngineException_ServerShutdown {
            get {
                return ResourceManager.GetString("UAClientEngineException_ServerShutdown", resourceCulture);
            }
        }

        internal static string UAClientEngineException_SubscriptionIdDuplicate {
            get {
                return ResourceManager.GetString("UAClientEngineException_SubscriptionIdDuplicate", resourceCulture);
            }
        }

        internal static string UAClientEngineException_SubscriptionPriorityZero {
            get {
                return ResourceManager.GetString("UAClientEngineException_SubscriptionPriorityZero", resourceCulture);
            }
        }

        internal static string UAClientEngineException_TranslateBrowsePaths_EncounteredReferenceToAnotherServer {
            get {
                return ResourceManager.GetString("UAClientEngineException_TranslateBrowsePaths_EncounteredReferenceToAnotherServer", resourceCulture);
            }
        }

        internal static string UAClientEngineException_TranslateBrowsePaths_NoTargetFound {
            get {
                return ResourceManager.GetString("UAClientEngineException_TranslateBrowsePaths_NoTargetFound", resourceCulture);
            }
        }

        internal static string UAClientEngineException_UAClientSessionBase_EndpointSelectionDiscoveryUrlInvalid {
            get {
                return ResourceManager.GetString("UAClientEngineException_UAClientSessionBase_EndpointSelectionDiscoveryUrlInvalid", resourceCulture);
            }
        }

        internal static string UAClientEngineException_WaitForConnectAndLock_SessionNotConnected {
            get {
                return ResourceManager.GetString("UAClientEngineException_WaitForConnectAndLock_SessionNotConnected", resourceCulture);
            }
        }

        internal static string UAEndpointDescriptorConverter_ConvertTo_NotAUAEndpointDescriptor {
            get {
                return ResourceManager.GetString("UAEndpointDescriptorConverter_ConvertTo_NotAUAEndpointDescriptor", resourceCulture);
            }
        }

        internal static string UANodeElementCollection_GetKeyForItem_BrowseName_Null {
            get {
                return ResourceManager.GetString("UANodeElementCollection_GetKeyForItem_BrowseName_Null", resourceCulture);
            }
        }

        internal static string UANodeIdConverter_ConvertTo_NotAUANodeId {
            get {
                return ResourceManager.GetString("UANodeIdConverter_ConvertTo_NotAUANodeId", resourceCulture);
            }
        }

        internal static string UAQualifiedNameConverter_ConvertTo_NotAUAQualifiedName {
            get {
                return ResourceManager.GetString("UAQualifiedNameConverter_ConvertTo_NotAUAQualifiedName", resourceCulture);
            }
        }

        internal static string UAServiceException_BadUserAccessDenied {
            get {
                return ResourceManager.GetString("UAServiceException_BadUserAccessDenied", resourceCulture);
            }
        }

        internal static string UAServiceException_MakeMessage_Remarks {
            get {
                return ResourceManager.GetString("UAServiceException_MakeMessage_Remarks", resourceCulture);
            }
        }

        internal static string UAServiceException_MakeMessage_ServiceResult {
            get {
                return ResourceManager.GetString("UAServiceException_MakeMessage_ServiceResult", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadCertificateHostNameInvalid {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadCertificateHostNameInvalid", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadCertificateInvalid {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadCertificateInvalid", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadCertificateUntrusted {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadCertificateUntrusted", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadIdentityTokenRejected {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadIdentityTokenRejected", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadRequestTimeout {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadRequestTimeout", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadSecureChannelClosed {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadSecureChannelClosed", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadSecureChannelClosed_BadSecureChannelClosed {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadSecureChannelClosed_BadSecureChannelClosed", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadSecureChannelClosed_BadTcpMessageTooLarge {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadSecureChannelClosed_BadTcpMessageTooLarge", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_BadTcpInternalError {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadTcpInternalError", resourceCulture);
            }
        }

        internal static string UAServiceException_Remarks_Zero_CouldNotCreateACertificateViaAProxy {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_Zero_CouldNotCreateACertificateViaAProxy", resourceCulture);
            }
        }

        internal static string UAServiceException_ServiceResultMessage {
            get {
                return ResourceManager.GetString("UAServiceException_ServiceResultMessage", resourceCulture);
            }
        }
    }
}
