using JetBrains.Annotations;


using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains identifiers for UA variables as <see cref="UANodeId"/>.
    /// </summary>
    /// <remarks>
    /// These identifiers can be used for convenience to identify nodes known by standardized identifiers. One way is to call the
    /// <see cref="o:BriviNex.EasyOpc.UA.EasyUAClient.ReadNodeAttribute"/>() methods with the value attribute ID. Another way is to obtain
    /// the <see cref="UANode"/> object by passing the above identifiers to the
    /// <see cref="o:BriviNex.EasyOpc.UA.EasyUAClient.FindNode"/>() methods, and then use the node objects.
    /// </remarks>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_ServerViewCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_ServerViewCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_ServerViewCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSessionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSessionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSessionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSessionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSessionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSessionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedSessionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedSessionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedSessionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedSessionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedSessionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedSessionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionTimeoutCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionTimeoutCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionTimeoutCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionAbortCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionAbortCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SessionAbortCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_PublishingIntervalCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_PublishingIntervalCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_PublishingIntervalCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSubscriptionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSubscriptionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CurrentSubscriptionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSubscriptionCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSubscriptionCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_CumulatedSubscriptionCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedRequestsCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedRequestsCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_SecurityRejectedRequestsCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedRequestsCount</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedRequestsCount => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_ServerDiagnosticsSummary_RejectedRequestsCount);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_SubscriptionDiagnosticsArray</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_SubscriptionDiagnosticsArray => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_SubscriptionDiagnosticsArray);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionDiagnosticsArray</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionDiagnosticsArray => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionDiagnosticsArray);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionSecurityDiagnosticsArray</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionSecurityDiagnosticsArray => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_SessionsDiagnosticsSummary_SessionSecurityDiagnosticsArray);

        /// <summary>
        /// Identifies the <c>ServerType_ServerDiagnostics_EnabledFlag</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerDiagnostics_EnabledFlag => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerDiagnostics_EnabledFlag);

        /// <summary>
        /// Identifies the <c>ServerType_ServerRedundancy_RedundancySupport</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_ServerRedundancy_RedundancySupport => new UANodeId(Opc.Ua.VariableIds.ServerType_ServerRedundancy_RedundancySupport);

        /// <summary>
        /// Identifies the <c>ServerType_GetMonitoredItems_InputArguments</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_GetMonitoredItems_InputArguments => new UANodeId(Opc.Ua.VariableIds.ServerType_GetMonitoredItems_InputArguments);

        /// <summary>
        /// Identifies the <c>ServerType_GetMonitoredItems_OutputArguments</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerType_GetMonitoredItems_OutputArguments => new UANodeId(Opc.Ua.VariableIds.ServerType_GetMonitoredItems_OutputArguments);

        /// <summary>
        /// Identifies the <c>ServerCapabilitiesType_ServerProfileArray</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerCapabilitiesType_ServerProfileArray => new UANodeId(Opc.Ua.VariableIds.ServerCapabilitiesType_ServerProfileArray);

        /// <summary>
        /// Identifies the <c>ServerCapabilitiesType_LocaleIdArray</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerCapabilitiesType_LocaleIdArray => new UANodeId(Opc.Ua.VariableIds.ServerCapabilitiesType_LocaleIdArray);

        /// <summary>
        /// Identifies the <c>ServerCapabilitiesType_MinSupportedSampleRate</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerCapabilitiesType_MinSupportedSampleRate => new UANodeId(Opc.Ua.VariableIds.ServerCapabilitiesType_MinSupportedSampleRate);

        /// <summary>
        /// Identifies the <c>ServerCapabilitiesType_MaxBrowseContinuationPoints</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerCapabilitiesType_MaxBrowseContinuationPoints => new UANodeId(Opc.Ua.VariableIds.ServerCapabilitiesType_MaxBrowseContinuationPoints);

        /// <summary>
        /// Identifies the <c>ServerCapabilitiesType_MaxQueryContinuationPoints</c> property.
        /// </summary>
        [NotNull]
        public static UANodeId ServerCapabilitiesType_MaxQueryContinuationPoints => new UANodeId(Opc.Ua.VariableIds.ServerCapabilitiesType_MaxQueryContinuationPoints);
    }
}
