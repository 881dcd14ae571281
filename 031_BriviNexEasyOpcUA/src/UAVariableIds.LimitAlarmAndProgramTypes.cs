using JetBrains.Annotations;


using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Holds the node ids of possible Variables in the OPC UA address space, as defined in Part 3: Address Space.
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowState_TrueState => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowState_TrueState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowState_FalseState => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowState_FalseState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowLowState => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowLowState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowLowState_TransitionTime => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowLowState_TransitionTime);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowLowState_TrueState => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowLowState_TrueState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveLimitAlarmType_LowLowState_FalseState => new UANodeId(Opc.Ua.VariableIds.NonExclusiveLimitAlarmType_LowLowState_FalseState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId NonExclusiveDeviationAlarmType_SetpointNode => new UANodeId(Opc.Ua.VariableIds.NonExclusiveDeviationAlarmType_SetpointNode);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ExclusiveDeviationAlarmType_SetpointNode => new UANodeId(Opc.Ua.VariableIds.ExclusiveDeviationAlarmType_SetpointNode);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId OffNormalAlarmType_NormalState => new UANodeId(Opc.Ua.VariableIds.OffNormalAlarmType_NormalState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionCommentEventType_EventId => new UANodeId(Opc.Ua.VariableIds.AuditConditionCommentEventType_EventId);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionCommentEventType_Comment => new UANodeId(Opc.Ua.VariableIds.AuditConditionCommentEventType_Comment);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionRespondEventType_SelectedResponse => new UANodeId(Opc.Ua.VariableIds.AuditConditionRespondEventType_SelectedResponse);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionAcknowledgeEventType_EventId => new UANodeId(Opc.Ua.VariableIds.AuditConditionAcknowledgeEventType_EventId);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionAcknowledgeEventType_Comment => new UANodeId(Opc.Ua.VariableIds.AuditConditionAcknowledgeEventType_Comment);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionConfirmEventType_EventId => new UANodeId(Opc.Ua.VariableIds.AuditConditionConfirmEventType_EventId);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionConfirmEventType_Comment => new UANodeId(Opc.Ua.VariableIds.AuditConditionConfirmEventType_Comment);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId AuditConditionShelvingEventType_ShelvingTime => new UANodeId(Opc.Ua.VariableIds.AuditConditionShelvingEventType_ShelvingTime);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_CurrentState => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_CurrentState);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_CurrentState_Number => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_CurrentState_Number);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_LastTransition => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_LastTransition);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_LastTransition_Number => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_LastTransition_Number);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_LastTransition_TransitionTime => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_LastTransition_TransitionTime);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_Creatable => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_Creatable);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_Deletable => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_Deletable);

        /// <summary>
        /// Gets the node id for the ???.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramStateMachineType_AutoDelete => new UANodeId(Opc.Ua.VariableIds.ProgramStateMachineType_AutoDelete);
    }
}
