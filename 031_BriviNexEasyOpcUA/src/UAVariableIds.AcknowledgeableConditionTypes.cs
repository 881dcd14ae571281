using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// References to the well-known Variable nodes.
    /// </summary>
    /// <exclude/>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// UAVariableIds.DialogConditionType_CancelResponse Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId DialogConditionType_CancelResponse => new UANodeId(Opc.Ua.VariableIds.DialogConditionType_CancelResponse);

        /// <summary>
        /// UAVariableIds.DialogConditionType_LastResponse Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId DialogConditionType_LastResponse => new UANodeId(Opc.Ua.VariableIds.DialogConditionType_LastResponse);

        /// <summary>
        /// UAVariableIds.DialogConditionType_Respond_InputArguments Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId DialogConditionType_Respond_InputArguments => new UANodeId(Opc.Ua.VariableIds.DialogConditionType_Respond_InputArguments);

        /// <summary>
        /// UAVariableIds.DialogResponseMethodType_InputArguments Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId DialogResponseMethodType_InputArguments => new UANodeId(Opc.Ua.VariableIds.DialogResponseMethodType_InputArguments);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_EnabledState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_EnabledState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_EnabledState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_AckedState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_AckedState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_AckedState_Id Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_Id => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_AckedState_Id);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_AckedState_TransitionTime Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_TransitionTime => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_AckedState_TransitionTime);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_AckedState_TrueState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_TrueState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_AckedState_TrueState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_AckedState_FalseState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_FalseState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_AckedState_FalseState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_ConfirmedState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_ConfirmedState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_ConfirmedState_Id Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_Id => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_ConfirmedState_Id);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_ConfirmedState_TransitionTime Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_TransitionTime => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_ConfirmedState_TransitionTime);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_ConfirmedState_TrueState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_TrueState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_ConfirmedState_TrueState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_ConfirmedState_FalseState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_FalseState => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_ConfirmedState_FalseState);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_Acknowledge_InputArguments Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_Acknowledge_InputArguments => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_Acknowledge_InputArguments);

        /// <summary>
        /// UAVariableIds.AcknowledgeableConditionType_Confirm_InputArguments Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AcknowledgeableConditionType_Confirm_InputArguments => new UANodeId(Opc.Ua.VariableIds.AcknowledgeableConditionType_Confirm_InputArguments);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_EnabledState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_EnabledState => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_EnabledState);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_Id Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_Id => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_Id);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_EffectiveDisplayName Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_EffectiveDisplayName => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_EffectiveDisplayName);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_TransitionTime Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_TransitionTime => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_TransitionTime);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_EffectiveTransitionTime Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_EffectiveTransitionTime => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_EffectiveTransitionTime);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_TrueState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_TrueState => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_TrueState);

        /// <summary>
        /// UAVariableIds.AlarmConditionType_ActiveState_FalseState Variable node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId AlarmConditionType_ActiveState_FalseState => new UANodeId(Opc.Ua.VariableIds.AlarmConditionType_ActiveState_FalseState);
    }
}
