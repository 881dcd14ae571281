/*
 * Exposes a fixed set of read-only static UANodeId properties, each named after a session
 * diagnostics entry under the session placeholder of SessionsDiagnosticsSummaryType, with the name
 * segments joined by underscores. The getters share no state, take no arguments and need no call
 * order, so callers may read any property at any time and in any sequence. Each property carries
 * the JetBrains NotNull annotation, which tells static analysis that callers need not null-check
 * the result. Each getter also calls ContractUtils.EnsuresNotNullResult for UANodeId, stating the
 * same non-null promise as a contract.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{

#pragma warning disable 1591

public static partial class UAVariableIds
{
    /// <summary>
    /// Every property in this class has this shape. A new entry should copy both the NotNull
    /// attribute and the EnsuresNotNullResult call, so that the annotation and the contract keep
    /// stating the same non-null promise.
    /// </summary>
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_WriteCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_HistoryUpdateCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CallCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateMonitoredItemsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifyMonitoredItemsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetMonitoringModeCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetTriggeringCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteMonitoredItemsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    /// <summary>
    /// From here the names turn from monitored-item counts to subscription counts. The grouping
    /// comes only from declaration order and has no effect on behaviour, because each getter stands
    /// alone.
    /// </summary>
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateSubscriptionCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifySubscriptionCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetPublishingModeCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_PublishCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RepublishCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TransferSubscriptionsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteSubscriptionsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    /// <summary>
    /// The names now cover node and reference management counts. As above, no getter depends on any
    /// other, so entries can be reordered without changing any result.
    /// </summary>
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddNodesCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddReferencesCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteNodesCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteReferencesCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    /// <summary>
    /// The browse-related names start here. BrowseNextCount and TranslateBrowsePathsToNodeIdsCount
    /// follow the same naming scheme, with the final segment naming the counted operation.
    /// </summary>
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseNextCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TranslateBrowsePathsToNodeIdsCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
    /// <summary>
    /// This is the last entry. Because the class is static, callers reach every property by its
    /// full name, for example
    /// UAVariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryFirstCount,
    /// without creating an instance.
    /// </summary>
    [NotNull]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryFirstCount { get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default; } }
}

#pragma warning restore 1591

}
