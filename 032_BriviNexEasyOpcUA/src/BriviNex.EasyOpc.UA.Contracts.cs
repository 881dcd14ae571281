using Microsoft.Contracts;
using System;
using BriviNex.BaseLib.Contracts;
#pragma warning disable 612
#pragma warning disable 618

namespace BriviNex.EasyOpc.UA
{
    #region Type definitions

    public static partial class UAVariableIds
    {
        /// <summary>
        /// SuppressMessage is marked Conditional("CODE_ANALYSIS"), so this stack is kept in the
        /// built assembly only when that symbol is defined, and it never changes what the getter
        /// does. Here MessageId limits CA1702 and CA1704 to the word AcknowledgeableConditionType
        /// and CA1726 to AckedState. CA1707 and CA1709 have no MessageId, so they cover every
        /// message of those rules on this property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AckedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_Id
        {
            // Only a get accessor is declared, so callers cannot assign the property. Being
            // static, it is read straight off UAVariableIds without creating an instance.
            get
            {
                // The call is the getter's first statement and takes no arguments. Its type
                // argument repeats the property type UANodeId, and the two should be kept in step
                // if the property type is ever changed.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns the default value of UANodeId without reading any state, so every read
                // of this property yields that same default.
                return default;
            }
        }
        /// <summary>
        /// Same suppressions as the Id property above, listed in another order. Attribute order
        /// carries no meaning in C#, so sorting or regrouping these lines changes nothing.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AckedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_TransitionTime
        {
            get
            {
                // Placed before the return, as in every getter here. A property added to this
                // class should follow the same call-then-return shape to match its neighbours.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The returned value is not derived from the property name. This getter and its
                // AckedState siblings all return the same default.
                return default;
            }
        }
        /// <summary>
        /// MessageId narrows each suppression to one token. For example, if CA1704 flagged the
        /// token Acked in this name, the MessageId AcknowledgeableConditionType would not match it,
        /// and the message would still be reported.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AckedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_TrueState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// Last of the AckedState group; its attribute stack matches TrueState's apart from order.
        /// CA1726 is again scoped to AckedState, and CA1702 and CA1704 to
        /// AcknowledgeableConditionType.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AckedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AcknowledgeableConditionType_AckedState_FalseState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Like the three getters before it, this returns default with no lookup, so
                // FalseState and TrueState give back equal defaults.
                return default;
            }
        }
        /// <summary>
        /// Unlike the AckedState properties, CA1704 here has no MessageId. It therefore silences
        /// every spelling message on this property, not just the one for
        /// AcknowledgeableConditionType. CA1726 is scoped to ConfirmedState.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ConfirmedState", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState
        {
            // The getter has the same two statements as the AckedState getters. Nothing links
            // ConfirmedState's result to its Id, TransitionTime, TrueState or FalseState siblings.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// JetBrains NotNull sits between the SuppressMessage entries here. Its position in the
        /// list does not matter, and it still applies to the property. CA1704 is again scoped by
        /// MessageId to AcknowledgeableConditionType.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ConfirmedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_Id
        {
            get
            {
                // The type argument is UANodeId in every getter of this class, the same as each
                // declared property type.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// TransitionTime under ConfirmedState repeats the Id property's suppressions. Without
        /// CA1707 being silenced, the underscores in
        /// AcknowledgeableConditionType_ConfirmedState_TransitionTime would be reported.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ConfirmedState", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_TransitionTime
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // No backing field exists, so the default is produced on each read rather than
                // stored. There is no static initialization order among these properties to
                // respect.
                return default;
            }
        }
        /// <summary>
        /// CA1709 (casing) is suppressed without a MessageId. That covers the casing around the
        /// underscores in this name and any other casing message on the property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ConfirmedState", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_TrueState
        {
            get
            {
                // A property added to this class without this call would still compile; the call
                // is the only statement here besides the return.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// Last ConfirmedState property. Its seven attributes match TrueState's apart from order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ConfirmedState", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_ConfirmedState_FalseState
        {
            get
            {
                // As in the other ConfirmedState getters, the result does not depend on TrueState
                // or on any earlier read.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// Here CA1726's MessageId is AcknowledgeableConditionType rather than a state word; this
        /// name has no ...State segment. The other five suppressions keep the pattern of the
        /// preceding properties.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_Acknowledge_InputArguments
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns default just as the state properties do; nothing in the body sets it
                // apart from them.
                return default;
            }
        }
        /// <summary>
        /// Uses the same suppressions as Acknowledge_InputArguments; the two differ only in name
        /// and attribute order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AcknowledgeableConditionType", Justification = "OPC UA standard.")]
        public static UANodeId AcknowledgeableConditionType_Confirm_InputArguments
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// First AlarmConditionType property. CA1702 and CA1726 move to the word
        /// AlarmConditionType, while CA1704 has no MessageId and a Justification of implementation
        /// concern instead of the OPC UA standard text. Justification is free text stored with the
        /// suppression and does not change which messages are silenced.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_EnabledState
        {
            get
            {
                // This getter has the same body as every AcknowledgeableConditionType getter
                // above, so grouping by type name in the property names has no effect on
                // behaviour.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// CA1726 is scoped to ActiveState here. CA1704 again has no MessageId and the
        /// implementation-concern Justification, as on EnabledState.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ActiveState", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_ActiveState
        {
            get
            {
                // The check comes before the return here as well; the first AlarmConditionType
                // properties differ from the Acknowledgeable ones only in their attributes.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// ActiveState_Id mirrors EnabledState's attribute set and scopes CA1726 to
        /// AlarmConditionType rather than ActiveState. A preferred-terms message on the token
        /// ActiveState would therefore not be covered on this property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_ActiveState_Id
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// EffectiveDisplayName goes back to CA1704 scoped to AlarmConditionType with the OPC UA
        /// standard Justification, while CA1726 stays on ActiveState.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ActiveState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        public static UANodeId AlarmConditionType_ActiveState_EffectiveDisplayName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns default like its neighbours; the display-name part of the property name
                // plays no role in the result.
                return default;
            }
        }
        /// <summary>
        /// TransitionTime's suppressions match EffectiveDisplayName's, including CA1704 scoped to
        /// AlarmConditionType and CA1726 to ActiveState.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ActiveState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        public static UANodeId AlarmConditionType_ActiveState_TransitionTime
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// Here CA1726 is scoped to EffectiveTransitionTime, the only suppression in this class
        /// that names that token. CA1704 has no MessageId and the implementation-concern
        /// Justification.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "EffectiveTransitionTime", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        public static UANodeId AlarmConditionType_ActiveState_EffectiveTransitionTime
        {
            get
            {
                // Same single call with UANodeId as in every getter; no argument or local value
                // changes between the ActiveState getters.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// TrueState under ActiveState scopes CA1726 to AlarmConditionType, while the FalseState
        /// property below scopes it to ActiveState. CA1704 here is scoped to AlarmConditionType.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_ActiveState_TrueState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// Counterpart of TrueState. CA1726 is scoped to ActiveState and CA1704 to
        /// AlarmConditionType, so the two properties silence different preferred-term messages.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "ActiveState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_ActiveState_FalseState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Ends the ActiveState group: eight properties, each returning default with no
                // link between them.
                return default;
            }
        }
        /// <summary>
        /// InputNode is the only AlarmConditionType property without a ...State segment. Its
        /// attributes follow EnabledState's pattern: CA1726 on AlarmConditionType, and CA1704
        /// unscoped with the implementation-concern Justification.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_InputNode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // As in every getter, returning does not depend on any other property having been
                // read first.
                return default;
            }
        }
        /// <summary>
        /// All four SuppressedState properties scope CA1726 to SuppressedState and CA1704 to
        /// AlarmConditionType, differing only in attribute order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SuppressedState", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_SuppressedState
        {
            get
            {
                // The UANodeId type argument matches the declared type here as in every other
                // getter.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;
            }
        }
        /// <summary>
        /// TransitionTime under SuppressedState keeps the group's suppressions. CA2116 is silenced
        /// on every property in this class, each time with the implementation-concern
        /// Justification.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SuppressedState", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_SuppressedState_TransitionTime
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns default without consulting SuppressedState or any sibling.
                return default;
            }
        }
        /// <summary>
        /// TrueState's stack matches TransitionTime's apart from order. CA1707 and CA1709 stay
        /// unscoped, as on every property in this class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SuppressedState", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        public static UANodeId AlarmConditionType_SuppressedState_TrueState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Same default as FalseState below; neither getter keeps anything between reads.
                return default;
            }
        }
        /// <summary>
        /// Last property of the class. Its seven attributes follow the SuppressedState pattern, so
        /// adding a further property here would mean copying a stack like this one to keep Code
        /// Analysis quiet.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation concern; contract is stable.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "AlarmConditionType", Justification = "OPC UA standard.")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "OPC UA standard.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "SuppressedState", Justification = "OPC UA standard.")]
        public static UANodeId AlarmConditionType_SuppressedState_FalseState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns default, ending the class with the same call-then-return shape used in
                // all 24 getters.
                return default;
            }
        }
    }

    #endregion Type definitions
}
