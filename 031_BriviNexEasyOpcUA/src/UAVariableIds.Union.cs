using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    // The variables of this class that only 032's chunk files declare, where those chunks have
    // contract-only bodies or also repeat members that 031 has (see BriviNex.EasyOpcUA.csproj).
    public static partial class UAVariableIds
    {
        /// <summary>
        /// Gets the ID of Configuration.PercentDataBad variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AggregateConfigurationType_PercentDataBad
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AggregateConfigurationType_PercentDataBad); }
        }

        /// <summary>
        /// Gets the ID of Configuration.PercentDataGood variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AggregateConfigurationType_PercentDataGood
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AggregateConfigurationType_PercentDataGood); }
        }

        /// <summary>
        /// Gets the ID of Configuration.TreatUncertainAsBad variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AggregateConfigurationType_TreatUncertainAsBad
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AggregateConfigurationType_TreatUncertainAsBad); }
        }

        /// <summary>
        /// Gets the ID of Configuration.UseSlopedExtrapolation variable. The ID type is UANodeId. Like
        /// its siblings, it carries the NotNull annotation, which must agree with the contract call in
        /// the getter.
        /// </summary>
        [NotNull]
        public static UANodeId AggregateConfigurationType_UseSlopedExtrapolation
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AggregateConfigurationType_UseSlopedExtrapolation); }
        }

        /// <summary>
        /// The value is the NodeId of the variable whose value the alarm evaluates. It is not the
        /// input value itself, so reading the input value needs a second read on that NodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AlarmConditionType_InputNode
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_InputNode); }
        }

        /// <summary>
        /// A suppressed alarm is hidden from operators by server logic rather than by an operator
        /// action. ActiveState can still change while it is suppressed.
        /// </summary>
        [NotNull]
        public static UANodeId AlarmConditionType_SuppressedState
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_SuppressedState); }
        }

        /// <summary>
        /// The display text when SuppressedState Id is false. It is localized by the server, so do
        /// not match it against a fixed string.
        /// </summary>
        [NotNull]
        public static UANodeId AlarmConditionType_SuppressedState_FalseState
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_SuppressedState_FalseState); }
        }

        /// <summary>
        /// The time SuppressedState Id last changed. When an alarm reappears, this is the time
        /// suppression ended.
        /// </summary>
        [NotNull]
        public static UANodeId AlarmConditionType_SuppressedState_TransitionTime
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_SuppressedState_TransitionTime); }
        }

        /// <summary>
        /// The display text when SuppressedState Id is true. It is optional like the other
        /// TrueState children.
        /// </summary>
        [NotNull]
        public static UANodeId AlarmConditionType_SuppressedState_TrueState
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_SuppressedState_TrueState); }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryAtTimeDeleteEventType_OldValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryAtTimeDeleteEventType_OldValues); }
        }

        /// <summary>
        /// Gets the ID of ReqTimes variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryAtTimeDeleteEventType_ReqTimes
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryAtTimeDeleteEventType_ReqTimes); }
        }

        /// <summary>
        /// Gets the ID of UpdatedNode variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryDeleteEventType_UpdatedNode
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryDeleteEventType_UpdatedNode); }
        }

        /// <summary>
        /// Gets the ID of EventIds variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventDeleteEventType_EventIds
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventDeleteEventType_EventIds); }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventDeleteEventType_OldValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventDeleteEventType_OldValues); }
        }

        /// <summary>
        /// Gets the ID of Filter variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventUpdateEventType_Filter
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventUpdateEventType_Filter); }
        }

        /// <summary>
        /// Gets the ID of NewValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventUpdateEventType_NewValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventUpdateEventType_NewValues); }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventUpdateEventType_OldValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventUpdateEventType_OldValues); }
        }

        /// <summary>
        /// Gets the ID of PerformInsertReplace variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryEventUpdateEventType_PerformInsertReplace
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryEventUpdateEventType_PerformInsertReplace); }
        }

        /// <summary>
        /// Gets the ID of EndTime variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_EndTime
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryRawModifyDeleteEventType_EndTime); }
        }

        /// <summary>
        /// Gets the ID of IsDeleteModified variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_IsDeleteModified
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryRawModifyDeleteEventType_IsDeleteModified); }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_OldValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryRawModifyDeleteEventType_OldValues); }
        }

        /// <summary>
        /// Gets the ID of StartTime variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_StartTime
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryRawModifyDeleteEventType_StartTime); }
        }

        /// <summary>
        /// Gets the ID of NewValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryValueUpdateEventType_NewValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryValueUpdateEventType_NewValues); }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryValueUpdateEventType_OldValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryValueUpdateEventType_OldValues); }
        }

        /// <summary>
        /// Gets the ID of PerformInsertReplace variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryValueUpdateEventType_PerformInsertReplace
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryValueUpdateEventType_PerformInsertReplace); }
        }

        /// <summary>
        /// Gets the ID of UpdatedNode variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId AuditHistoryValueUpdateEventType_UpdatedNode
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AuditHistoryValueUpdateEventType_UpdatedNode); }
        }

        /// <summary>
        /// ManufacturerName variable.
        /// </summary>
        [NotNull]
        public static UANodeId BuildInfoType_ManufacturerName
        {
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_ManufacturerName); }
        }

        /// <summary>
        /// ProductUri variable.
        /// </summary>
        [NotNull]
        public static UANodeId BuildInfoType_ProductUri
        {
            get { return new UANodeId(Opc.Ua.VariableIds.BuildInfoType_ProductUri); }
        }

        /// <summary>
        /// Gets the ID of EnumStrings variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId IdType_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.IdType_EnumStrings); }
        }

        /// <summary>
        /// Gets the ID of EnumValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [NotNull]
        public static UANodeId NodeClass_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.NodeClass_EnumValues); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_AggregateConfiguration
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_AggregateConfiguration); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_ArrayTestType
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_ArrayTestType); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_AttributeOperand
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_AttributeOperand); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_BuildInfo
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_BuildInfo); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_CompositeTestType
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_CompositeTestType); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_ContentFilter
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_ContentFilter); }
        }

        /// <summary>
        /// Non-null postcondition. The name follows the OPC UA symbolic name for this binary
        /// encoding, so it keeps the standard's casing and is not changed to .NET casing.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_ContentFilterElement
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_ContentFilterElement); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_ElementOperand
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_ElementOperand); }
        }

        /// <summary>
        /// Every getter here is static and takes no arguments, so there is no input to check. The
        /// only rule each one keeps is that the result is never null.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_EndpointConfiguration
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_EndpointConfiguration); }
        }

        /// <summary>
        /// Non-null postcondition. This is the last member of this part of the partial class. Other
        /// parts of UAVariableIds may declare more members, so a new name must not clash with them.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_EndpointUrlListDataType
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_EndpointUrlListDataType); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_EventFilter
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_EventFilter); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_FilterOperand
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_FilterOperand); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_HistoryEvent
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_HistoryEvent); }
        }

        /// <summary>
        /// Non-null postcondition. This is a separate member from the history event identifier
        /// above it.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_HistoryEventFieldList
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_HistoryEventFieldList); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_LiteralOperand
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_LiteralOperand); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_MonitoringFilter
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_MonitoringFilter); }
        }

        /// <summary>
        /// Non-null postcondition, with the same annotation and suppressions as the other members.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_RedundantServerDataType
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_RedundantServerDataType); }
        }

        /// <summary>
        /// Non-null postcondition. The scalar, array and composite test type members that follow
        /// are three separate identifiers, each with its own contract.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_ScalarTestType
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_ScalarTestType); }
        }

        /// <summary>
        /// Non-null postcondition. This is a separate member from the attribute operand above it.
        /// Despite the similar name, one must not stand in for the other.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_SimpleAttributeOperand
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_SimpleAttributeOperand); }
        }

        /// <summary>
        /// Non-null postcondition, with the same six analysis suppressions. A new member added to
        /// this class needs the same set of six, or code analysis reports on its underscored name.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_SoftwareCertificate
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_SoftwareCertificate); }
        }

        /// <summary>
        /// Non-null postcondition and NotNull annotation, kept in agreement as in the first member.
        /// </summary>
        [NotNull]
        public static UANodeId OpcUa_BinarySchema_SupportedProfile
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_BinarySchema_SupportedProfile); }
        }

        /// <summary>
        /// BuildDate variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_BuildDate
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_BuildDate); }
        }

        /// <summary>
        /// BuildNumber variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_BuildNumber
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_BuildNumber); }
        }

        /// <summary>
        /// ManufacturerName variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_ManufacturerName
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_ManufacturerName); }
        }

        /// <summary>
        /// ProductName variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_ProductName
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_ProductName); }
        }

        /// <summary>
        /// ProductUri variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_ProductUri
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_ProductUri); }
        }

        /// <summary>
        /// SoftwareVersion variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_BuildInfo_SoftwareVersion
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_BuildInfo_SoftwareVersion); }
        }

        /// <summary>
        /// SecondsTillShutdown variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_SecondsTillShutdown
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_SecondsTillShutdown); }
        }

        /// <summary>
        /// ShutdownReason variable.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusType_ShutdownReason
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ServerStatusType_ShutdownReason); }
        }

        /// <summary>
        /// The node-management counters start here. Like the others, each is a separate static
        /// property, so callers reference them by name and never by position in this file.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddNodesCount); }
        }

        /// <summary>
        /// The node-management counters start here. Like the others, each is a separate static
        /// property, so callers reference them by name and never by position in this file.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddReferencesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_AddReferencesCount); }
        }

        /// <summary>
        /// The browse and query counters below follow the same contract pattern. The class is partial,
        /// so these members share one type with any other declarations of UAVariableIds, and names must
        /// stay unique across all of them.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseCount); }
        }

        /// <summary>
        /// The browse and query counters below follow the same contract pattern. The class is partial,
        /// so these members share one type with any other declarations of UAVariableIds, and names must
        /// stay unique across all of them.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseNextCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_BrowseNextCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CallCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CallCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateMonitoredItemsCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateSubscriptionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_CreateSubscriptionCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteMonitoredItemsCount); }
        }

        /// <summary>
        /// The node-management counters start here. Like the others, each is a separate static
        /// property, so callers reference them by name and never by position in this file.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteNodesCount); }
        }

        /// <summary>
        /// The node-management counters start here. Like the others, each is a separate static
        /// property, so callers reference them by name and never by position in this file.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteReferencesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteReferencesCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteSubscriptionsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_DeleteSubscriptionsCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_HistoryUpdateCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_HistoryUpdateCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifyMonitoredItemsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifyMonitoredItemsCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifySubscriptionCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_ModifySubscriptionCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_PublishCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_PublishCount); }
        }

        /// <summary>
        /// The browse and query counters below follow the same contract pattern. The class is partial,
        /// so these members share one type with any other declarations of UAVariableIds, and names must
        /// stay unique across all of them.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryFirstCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryFirstCount); }
        }

        /// <summary>
        /// The NotNull attribute gives JetBrains annotation analysis the same promise that the Code
        /// Contracts postcondition in the getter gives the static verifier. Change both together, or
        /// the two checkers disagree about whether callers must test the result for null. The naming
        /// suppressions are needed because each name is built from a path, with one
        /// underscore-separated segment per step. For example, this name runs from
        /// SessionsDiagnosticsSummaryType to SessionPlaceholder to SessionDiagnostics to
        /// QueryNextCount. Renaming to satisfy CA1707 or the casing and spelling rules would break that
        /// scheme for every accessor here.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryNextCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryNextCount); }
        }

        /// <summary>
        /// The NotNull attribute gives JetBrains annotation analysis the same promise that the Code
        /// Contracts postcondition in the getter gives the static verifier. Change both together, or
        /// the two checkers disagree about whether callers must test the result for null. The naming
        /// suppressions are needed because each name is built from a path, with one
        /// underscore-separated segment per step. For example, this name runs from
        /// SessionsDiagnosticsSummaryType to SessionPlaceholder to SessionDiagnostics to
        /// QueryNextCount. Renaming to satisfy CA1707 or the casing and spelling rules would break that
        /// scheme for every accessor here.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RegisterNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RegisterNodesCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RepublishCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RepublishCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetMonitoringModeCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetMonitoringModeCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetPublishingModeCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetPublishingModeCount); }
        }

        /// <summary>
        /// All getters in this class follow one pattern: the attribute, the contract call, then the
        /// return. A new counter needs all three, or static analysis will treat its result as possibly
        /// null.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetTriggeringCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_SetTriggeringCount); }
        }

        /// <summary>
        /// The subscription counters from here to TransferSubscriptions share the same
        /// SessionPlaceholder path prefix as the monitored item counters. Only the final segment of
        /// each name tells them apart, so renaming one must keep that prefix unchanged.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TransferSubscriptionsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TransferSubscriptionsCount); }
        }

        /// <summary>
        /// The browse and query counters below follow the same contract pattern. The class is partial,
        /// so these members share one type with any other declarations of UAVariableIds, and names must
        /// stay unique across all of them.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TranslateBrowsePathsToNodeIdsCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_TranslateBrowsePathsToNodeIdsCount); }
        }

        /// <summary>
        /// The NotNull attribute gives JetBrains annotation analysis the same promise that the Code
        /// Contracts postcondition in the getter gives the static verifier. Change both together, or
        /// the two checkers disagree about whether callers must test the result for null. The naming
        /// suppressions are needed because each name is built from a path, with one
        /// underscore-separated segment per step. For example, this name runs from
        /// SessionsDiagnosticsSummaryType to SessionPlaceholder to SessionDiagnostics to
        /// QueryNextCount. Renaming to satisfy CA1707 or the casing and spelling rules would break that
        /// scheme for every accessor here.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_UnregisterNodesCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_UnregisterNodesCount); }
        }

        /// <summary>
        /// The NotNull attribute tells JetBrains analysis that callers may skip null checks on this
        /// value. The EnsuresNotNullResult call states the same promise to Code Contracts. Code
        /// Contracts needs contract calls before any other statement in a body, so any new getter must
        /// keep that call first, ahead of the return.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_WriteCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_WriteCount); }
        }

        /// <summary>
        /// SessionSecurityDiagnostics has its own accessor and is also the parent segment of the nine
        /// accessors after it, SessionId through ClientCertificate. Each of those extends this name by
        /// exactly one segment. Renaming this segment means renaming all nine, or the path scheme no
        /// longer holds.
        /// </summary>
        [NotNull]
        public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics); }
        }

        /// <summary>
        /// ‘DisableCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Disable requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_DisableCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_DisableCount); }
        }

        /// <summary>
        /// ‘EnableCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Enable requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_EnableCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_EnableCount); }
        }

        /// <summary>
        /// ‘MaxKeepAliveCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The MaxKeepAliveCount assigned to the subscription.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_MaxKeepAliveCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_MaxKeepAliveCount); }
        }

        /// <summary>
        /// ‘MaxLifetimeCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The MaxLifetimeCount assigned to the subscription.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_MaxLifetimeCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_MaxLifetimeCount); }
        }

        /// <summary>
        /// ‘MaxNotificationsPerPublish’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The maximum number of notifications per publish.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_MaxNotificationsPerPublish
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_MaxNotificationsPerPublish); }
        }

        /// <summary>
        /// ‘ModifyCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Modify requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_ModifyCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_ModifyCount); }
        }

        /// <summary>
        /// ‘PublishRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Publish requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_PublishRequestCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_PublishRequestCount); }
        }

        /// <summary>
        /// ‘PublishingEnabled’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// Whether publishing is enabled.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_PublishingEnabled
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_PublishingEnabled); }
        }

        /// <summary>
        /// ‘RepublishMessageCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of messages sent due to Republish requests, or via the Service_Publish ‘available sequence numbers’ parameter.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_RepublishMessageCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_RepublishMessageCount); }
        }

        /// <summary>
        /// ‘RepublishMessageRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of requests that re-sent a message.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_RepublishMessageRequestCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_RepublishMessageRequestCount); }
        }

        /// <summary>
        /// ‘RepublishRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Republish requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_RepublishRequestCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_RepublishRequestCount); }
        }

        /// <summary>
        /// ‘TransferRequestCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The total number of Republish requests received.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_TransferRequestCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_TransferRequestCount); }
        }

        /// <summary>
        /// ‘TransferredToAltClientCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of times the subscription has been transferred to another Client.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_TransferredToAltClientCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_TransferredToAltClientCount); }
        }

        /// <summary>
        /// ‘TransferredToSameClientCount’ Variable of TypeDefinition ‘SubscriptionDiagnosticsType’ of SubscriptionDiagnosticsType.
        /// The number of times the subscription has been transferred back to the same Client.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsType_TransferredToSameClientCount
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SubscriptionDiagnosticsType_TransferredToSameClientCount); }
        }

        /// <summary>
        /// ‘State’ Variable of the ServerStatus of the Server object: the state of the server.
        /// </summary>
        [NotNull]
        public static UANodeId Server_ServerStatus_State
        {
            get { return new UANodeId(Opc.Ua.VariableIds.Server_ServerStatus_State); }
        }
    }
}
