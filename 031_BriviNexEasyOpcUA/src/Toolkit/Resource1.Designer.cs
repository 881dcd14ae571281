namespace BriviNex.EasyOpc.UA.Toolkit {
    /// <summary>
    ///   Trida pro lokalizovane prostredky (retezce a podobne) apod.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }
        
        /// <summary>
        ///   Vraci ukladaci tridu pouzivanou touto tridou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.UA.Toolkit.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Prepise vlastnost CurrentThread.CurrentUICulture aktualniho vlakna tohoto prostredku.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string ToolkitSession_OnNotificationAcknowledgeError_ClientSessionNull {
            get {
                return ResourceManager.GetString("ToolkitSession_OnNotificationAcknowledgeError_ClientSessionNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_DestroySdkApplicationConfiguration_CertificateValidator_Null {
            get {
                return ResourceManager.GetString("UAClientEngineBase_DestroySdkApplicationConfiguration_CertificateValidator_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_InternalClearValidatedCertificates_CertificateValidatorNull {
            get {
                return ResourceManager.GetString("UAClientEngineBase_InternalClearValidatedCertificates_CertificateValidatorNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_InternalClearValidatedCertificates_SdkApplicationConfiguration_Null {
            get {
                return ResourceManager.GetString("UAClientEngineBase_InternalClearValidatedCertificates_SdkApplicationConfiguration_Nu" +
                        "ll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_UserAcceptCertificate_MessageBoxCaption {
            get {
                return ResourceManager.GetString("UAClientEngineBase_UserAcceptCertificate_MessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_UserAcceptCertificate_MessageBoxTextFormat {
            get {
                return ResourceManager.GetString("UAClientEngineBase_UserAcceptCertificate_MessageBoxTextFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientEngineBase_UserAcceptCertificate_SelfSigned {
            get {
                return ResourceManager.GetString("UAClientEngineBase_UserAcceptCertificate_SelfSigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientMonitoredItem_IsOversampling_SdkMonitoredItemNull {
            get {
                return ResourceManager.GetString("UAClientMonitoredItem_IsOversampling_SdkMonitoredItemNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientMonitoredItem_SetupSdkMonitoredItem_SdkNodeId_Null {
            get {
                return ResourceManager.GetString("UAClientMonitoredItem_SetupSdkMonitoredItem_SdkNodeId_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientMonitoredItemBase_CreateAndAddToSdkSubscription_ClientSubscriptionNull {
            get {
                return ResourceManager.GetString("UAClientMonitoredItemBase_CreateAndAddToSdkSubscription_ClientSubscriptionNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientMonitoredItemBase_OnDeleteError_InternalClientSessionNull {
            get {
                return ResourceManager.GetString("UAClientMonitoredItemBase_OnDeleteError_InternalClientSessionNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSession_ConvertSdkBuiltInType_InvalidBuiltInType {
            get {
                return ResourceManager.GetString("UAClientSession_ConvertSdkBuiltInType_InvalidBuiltInType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_CheckSdkAuthenticationToken_InternalClientEngineNotSet {
            get {
                return ResourceManager.GetString("UAClientSessionBase_CheckSdkAuthenticationToken_InternalClientEngineNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_CheckSdkSession_InternalClientEngineNull {
            get {
                return ResourceManager.GetString("UAClientSessionBase_CheckSdkSession_InternalClientEngineNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_CheckSdkSessionId_InternalClientEngineNotSet {
            get {
                return ResourceManager.GetString("UAClientSessionBase_CheckSdkSessionId_InternalClientEngineNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_CheckServerNonce_InternalClientEngineNotSet {
            get {
                return ResourceManager.GetString("UAClientSessionBase_CheckServerNonce_InternalClientEngineNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_OnConnected_InternalClientEngineNull {
            get {
                return ResourceManager.GetString("UAClientSessionBase_OnConnected_InternalClientEngineNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_OnDisconnected_InternalClientEngineNull {
            get {
                return ResourceManager.GetString("UAClientSessionBase_OnDisconnected_InternalClientEngineNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_OpenSdkSession_ClientEngine_Null {
            get {
                return ResourceManager.GetString("UAClientSessionBase_OpenSdkSession_ClientEngine_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_SdkUserAcceptCertificate_ClientEngine_Null {
            get {
                return ResourceManager.GetString("UAClientSessionBase_SdkUserAcceptCertificate_ClientEngine_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSessionBase_UserAllowEndpointDomain_ClientEngineNull {
            get {
                return ResourceManager.GetString("UAClientSessionBase_UserAllowEndpointDomain_ClientEngineNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSubscriptionBase_CheckRevisedLifetimeCount_InternalClientSessionNotSet {
            get {
                return ResourceManager.GetString("UAClientSubscriptionBase_CheckRevisedLifetimeCount_InternalClientSessionNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSubscriptionBase_CheckRevisedMaxKeepAliveCount_InternalClientSessionNotSet {
            get {
                return ResourceManager.GetString("UAClientSubscriptionBase_CheckRevisedMaxKeepAliveCount_InternalClientSessionNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSubscriptionBase_CheckRevisedPublishingInterval_InternalClientSessionNotSet {
            get {
                return ResourceManager.GetString("UAClientSubscriptionBase_CheckRevisedPublishingInterval_InternalClientSessionNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSubscriptionBase_CheckSdkSubscription_InternalClientSessionNotSet {
            get {
                return ResourceManager.GetString("UAClientSubscriptionBase_CheckSdkSubscription_InternalClientSessionNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAClientSubscriptionBase_CheckSubscriptionId_InternalClientSessionNotSet {
            get {
                return ResourceManager.GetString("UAClientSubscriptionBase_CheckSubscriptionId_InternalClientSessionNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UADiscovery_FindServers_ClientEngine_Null {
            get {
                return ResourceManager.GetString("UADiscovery_FindServers_ClientEngine_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UADiscoverySession_FindServers_ClientEngine_Null {
            get {
                return ResourceManager.GetString("UADiscoverySession_FindServers_ClientEngine_Null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngine_AddSession_SessionInEngine {
            get {
                return ResourceManager.GetString("UAEngine_AddSession_SessionInEngine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngine_RemoveSession_SessionNotInEngine {
            get {
                return ResourceManager.GetString("UAEngine_RemoveSession_SessionNotInEngine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngineBase_ExceptionInGuardedOperation {
            get {
                return ResourceManager.GetString("UAEngineBase_ExceptionInGuardedOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngineBase_ExceptionInSdkAction {
            get {
                return ResourceManager.GetString("UAEngineBase_ExceptionInSdkAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngineBase_ExceptionInSdkCallback {
            get {
                return ResourceManager.GetString("UAEngineBase_ExceptionInSdkCallback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngineBase_InternalError_EventLogMessageFormat {
            get {
                return ResourceManager.GetString("UAEngineBase_InternalError_EventLogMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetézec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAEngineEventSource_RequestedSessionTimeoutUnusuallyLong {
            get {
                return ResourceManager.GetString("UAEngineEventSource_RequestedSessionTimeoutUnusuallyLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAHostSession_DiscoveryFindServers_ClientEngine_Null {
            get {
                return ResourceManager.GetString("UAHostSession_DiscoveryFindServers_ClientEngine_Null", resourceCulture);
            }
        }

        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAServiceException_Remarks_BadCertificateInvalid {
            get {
                return ResourceManager.GetString("UAServiceException_Remarks_BadCertificateInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UASession_AddSubscription_SubscriptionInSession {
            get {
                return ResourceManager.GetString("UASession_AddSubscription_SubscriptionInSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UASession_RemoveSubscription_SubscriptionNotInSession {
            get {
                return ResourceManager.GetString("UASession_RemoveSubscription_SubscriptionNotInSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UAStatusSubscription_OnSubscriptionExceptionChange_ClientSessionNull {
            get {
                return ResourceManager.GetString("UAStatusSubscription_OnSubscriptionExceptionChange_ClientSessionNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UASubscription_AddMonitoredItem_MonitoredItemInSubscription {
            get {
                return ResourceManager.GetString("UASubscription_AddMonitoredItem_MonitoredItemInSubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhleda lokalizovany řetězec, jehož název odpovídá {0}.
        /// </summary>
        internal static string UASubscription_RemoveMonitoredItem_MonitoredItemNotInSubscription {
            get {
                return ResourceManager.GetString("UASubscription_RemoveMonitoredItem_MonitoredItemNotInSubscription", resourceCulture);
            }
        }
    }
}
