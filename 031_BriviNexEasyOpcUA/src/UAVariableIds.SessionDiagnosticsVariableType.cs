/*
 * Exposes the OPC UA stack's node identifiers for members of the session diagnostics variable
 * type, and for two session security diagnostics fields, as static read-only properties. Each
 * identifier is wrapped in this library's UANodeId. The class is partial, so these members join
 * the other UAVariableIds parts in one static class. No state is shared. Every getter builds its
 * result on demand from a constant in Opc.Ua.VariableIds, so callers need no initialization or
 * call order.
 */
using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public static partial class UAVariableIds
    {
        /// <summary>
        /// The NotNull annotation is a static-analysis hint for callers. It holds because a
        /// constructor call in C# never evaluates to null. A constructor that throws would surface
        /// as an exception from the property read instead.
        /// </summary>
        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_ModifyMonitoredItemsCount
        {
            // A new UANodeId is allocated on every read, so two reads give distinct references.
            // Code that caches or compares these identifiers should not rely on reference
            // identity.
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_ModifyMonitoredItemsCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_SetMonitoringModeCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_SetMonitoringModeCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_SetTriggeringCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_SetTriggeringCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_DeleteMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_DeleteMonitoredItemsCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_CreateSubscriptionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_CreateSubscriptionCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_ModifySubscriptionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_ModifySubscriptionCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_SetPublishingModeCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_SetPublishingModeCount); }
        }

        /// <summary>
        /// Each property name copies the name of the stack constant it wraps. When adding an entry,
        /// change the property name and the referenced constant together, since a mismatched pair
        /// still compiles as long as the constant exists.
        /// </summary>
        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_PublishCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_PublishCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_RepublishCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_RepublishCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_TransferSubscriptionsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_TransferSubscriptionsCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_DeleteSubscriptionsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_DeleteSubscriptionsCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_AddNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_AddNodesCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_AddReferencesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_AddReferencesCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_DeleteNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_DeleteNodesCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_DeleteReferencesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_DeleteReferencesCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_BrowseCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_BrowseCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_BrowseNextCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_BrowseNextCount); }
        }

        /// <summary>
        /// Getters run on every access rather than once. A caller that reads an identifier in a
        /// tight loop pays for one allocation per read and may prefer to hold the result in a
        /// local.
        /// </summary>
        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_TranslateBrowsePathsToNodeIdsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_TranslateBrowsePathsToNodeIdsCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_QueryFirstCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_QueryFirstCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_QueryNextCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_QueryNextCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_RegisterNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_RegisterNodesCount); }
        }

        [NotNull]
        public static UANodeId SessionDiagnosticsVariableType_UnregisterNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionDiagnosticsVariableType_UnregisterNodesCount); }
        }

        /// <summary>
        /// The last two entries reference constants of the session security diagnostics type rather
        /// than the session diagnostics variable type. They still sit in the same UAVariableIds
        /// class and follow the same wrapping pattern.
        /// </summary>
        [NotNull]
        public static UANodeId SessionSecurityDiagnosticsType_SessionId
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionSecurityDiagnosticsType_SessionId); }
        }

        /// <summary>
        /// Because the stack constant is referenced by name, a renamed or removed constant breaks
        /// the build instead of producing a wrong identifier at run time.
        /// </summary>
        [NotNull]
        public static UANodeId SessionSecurityDiagnosticsType_ClientUserIdOfSession
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionSecurityDiagnosticsType_ClientUserIdOfSession); }
        }
    }
}
