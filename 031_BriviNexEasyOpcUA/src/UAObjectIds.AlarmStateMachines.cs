/*
 * Wraps standard OPC UA object node identifiers from the stack's Opc.Ua.ObjectIds table in the
 * library's own UANodeId type, with one read-only static property per identifier. Every getter
 * follows the same pattern: it reads the identically named member of Opc.Ua.ObjectIds and passes
 * it to the UANodeId constructor. Each access therefore builds a new wrapper, and the class keeps
 * no state between calls. The properties need no setup and can be read in any order. The
 * Conditions region groups the identifiers for the alarm shelving and exclusive limit state
 * machines, whose states and transitions appear as matching from/to sets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    // ReSharper disable InconsistentNaming

    /// <summary>
    /// This class provides access to object node IDs defined by UA
    /// that are available as members of the type <see cref="Opc.Ua.ObjectIds" />.
    /// </summary>
    /// <remarks>
    /// Most documentation in this class is taken from UA Specification.
    /// Please refer to the official version of UA Specification for any authoritative information,
    /// <see cref="O:BriviNex.EasyOpc.UA.UANodeId.IsStandard" text="See Also" />.
    /// </remarks>
    public static partial class UAObjectIds
    {
        /// <summary>
        /// Node that organizes nested elements that expose the diagnostics for the Server's <see cref="UASession" />s.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Diagnostics")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ServerDiagnostics")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ServerDiagnostics")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sessions")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Server_ServerDiagnostics_SessionsDiagnosticsSummary")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_ServerDiagnostics_SessionsDiagnosticsSummary
        {
            // Builds a new UANodeId around the stack's identifier for the sessions diagnostics
            // summary node on every read. No field caches the result, so two reads run the
            // constructor twice. The property name copies the Opc.Ua.ObjectIds member it mirrors,
            // with its parts joined by underscores from the Server object down, and changing it
            // would break callers.
            get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerDiagnostics_SessionsDiagnosticsSummary); }
        }

        /// <summary>
        /// Node that organizes nested elements that expose
        /// the VendorServerInfo for the Server.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "VendorServerInfo")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Server_VendorServerInfo")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "VendorServerInfo")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="VendorServerInfo")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_VendorServerInfo
        {
            // Follows the same wrapping pattern for the vendor server information node. The
            // NotNull annotation on the property holds because a constructor call with new never
            // yields null. Anything done with the argument beyond that happens inside UANodeId,
            // not in this getter.
            get { return new UANodeId(Opc.Ua.ObjectIds.Server_VendorServerInfo); }
        }

        /// <summary>
        /// Node that organizes nested elements introducing all server redundancy mechanisms
        /// that are part of OPC UA.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Redundancy")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Server_ServerRedundancy")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Redundancy")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ServerRedundancy")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_ServerRedundancy
        {
            // Returns the wrapped identifier of the server redundancy node. The property name
            // Server_ServerRedundancy is the stack member name copied unchanged, so a search for
            // one finds the other. The stack member name is fixed by the referenced library, while
            // renaming the property here changes the public surface.
            get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerRedundancy); }
        }

        /// <summary>
        /// Organizes nested elements exposing the list of namespaces supported by the server.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Namespaces")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Server_Namespaces")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Namespaces")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="NamespaceArray")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId Server_Namespaces
        {
            // Wraps the node that groups the namespace list. The long row of SuppressMessage
            // attributes above only silences code-analysis naming and security rules for the
            // underscore-joined name. They have no effect at run time, so adding or removing them
            // does not change what the getter returns.
            get { return new UANodeId(Opc.Ua.ObjectIds.Server_Namespaces); }
        }

        /// <summary>
        /// Object node that organizes the capabilities of the Historical Access Server.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Capabilities")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "HistoryServerCapabilities")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "History")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="HistoryServerCapabilities")]
        public static UANodeId HistoryServerCapabilities
        {
            // Wraps the node for the historical access server capabilities. Unlike the members
            // above, the name has no Server_ prefix because the stack member it mirrors has none.
            // The getter passes the member of the same name, never a computed or looked-up value.
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryServerCapabilities); }
        }

        /// <summary>
        /// Node that organizes the list of aggregates that are supported by the server.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "_AggregateFunctions")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "HistoryServerCapabilities_AggregateFunctions")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Aggregate")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="AggregateFunctions")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId HistoryServerCapabilities_AggregateFunctions
        {
            // Wraps the aggregate functions node. Its name extends HistoryServerCapabilities with
            // an underscore and a child name, the same parent_child scheme as the Server entries,
            // and it stays one-to-one with the stack member of that name.
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryServerCapabilities_AggregateFunctions); }
        }

        #region Conditions

        /// <summary>
        /// The ShelvingState (<see cref="ObjectTypes.ShelvedStateMachineType" />) for the Alarm.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ShelvingState")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "AlarmConditionType_ShelvingState")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Alarm")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="AlarmConditionType_ShelvingState")]
        public static UANodeId AlarmConditionType_ShelvingState
        {
            // Wraps the ShelvingState node of the alarm condition type. The state and transition
            // properties that follow refer back here in their documentation. Their names are built
            // only from the three state names Unshelved, TimedShelved and OneShotShelved.
            get { return new UANodeId(Opc.Ua.ObjectIds.AlarmConditionType_ShelvingState);}
        }

        /// <summary>
        /// The 'Unshelved' state of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_Unshelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "_Unshelved")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_Unshelved")]
        public static UANodeId ShelvedStateMachineType_Unshelved
        {
            // Wraps the Unshelved state node. With TimedShelved and OneShotShelved this gives
            // three shelving states, and three states give six ordered pairs. Each pair appears
            // once below as a transition property, so for example Unshelved with TimedShelved
            // yields both UnshelvedToTimedShelved and TimedShelvedToUnshelved.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_Unshelved); }
        }

        /// <summary>
        /// The 'TimedShelved' state of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_TimedShelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_TimedShelved")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "_TimedShelved")]
        public static UANodeId ShelvedStateMachineType_TimedShelved
        {
            // Wraps the TimedShelved state node, which is constructed anew on each read like its
            // siblings. States and transitions come from different stack members. Code testing
            // which state a machine is in should therefore compare against these state properties,
            // not the transition ones.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_TimedShelved); }
        }

        /// <summary>
        /// The 'OneShotShelved' state of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "_OneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_OneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "OneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_OneShotShelved
        {
            // Wraps the OneShotShelved state node, the third of the three shelving states listed
            // here. Each of the six shelving transitions below starts at one of these three names
            // and ends at another.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_OneShotShelved); }
        }

        /// <summary>
        /// The 'Unshelved -> TimedShelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_UnshelvedToTimedShelved")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_UnshelvedToTimedShelved")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "_UnshelvedTo")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_UnshelvedToTimedShelved
        {
            // Wraps the Unshelved to TimedShelved transition. Transition names put the source
            // first and the target second, joined by To. For example, UnshelvedToTimedShelved
            // splits into the source Unshelved and the target TimedShelved.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_UnshelvedToTimedShelved); }
        }

        /// <summary>
        /// The 'Unshelved -> OneShotShelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ShelvedStateMachineType_UnshelvedToOneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="OneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_UnshelvedToOneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="ShelvedStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_UnshelvedToOneShotShelved
        {
            // Wraps the Unshelved to OneShotShelved transition. With the previous property, these
            // are the two exits from Unshelved in this list, one toward each other state.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_UnshelvedToOneShotShelved); }
        }

        /// <summary>
        /// The 'TimedShelved -> Unshelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_TimedShelvedToUnshelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_TimedShelvedToUnshelved")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Timed")]
        public static UANodeId ShelvedStateMachineType_TimedShelvedToUnshelved
        {
            // Wraps the TimedShelved to Unshelved transition, the reverse of
            // UnshelvedToTimedShelved. The two share state names but read different stack members,
            // so swapping the order of the names selects a different node.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_TimedShelvedToUnshelved); }
        }

        /// <summary>
        /// The 'TimedShelved -> OneShotShelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_TimedShelvedToOneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_TimedShelvedToOneShotShelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ShelvedStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_TimedShelvedToOneShotShelved
        {
            // Wraps the TimedShelved to OneShotShelved transition, which links the two shelved
            // states directly by name. Along with TimedShelvedToUnshelved, it makes up the two
            // listed exits from TimedShelved.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_TimedShelvedToOneShotShelved); }
        }

        /// <summary>
        /// The 'OneShotShelved -> Unshelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_OneShotShelvedToUnshelved")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_OneShotShelvedToUnshelved")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_OneShotShelvedToUnshelved
        {
            // Wraps the OneShotShelved to Unshelved transition. Its spelling-rule suppression
            // carries no MessageId, unlike most attributes in the row, but this only affects code
            // analysis and not the value built.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_OneShotShelvedToUnshelved); }
        }

        /// <summary>
        /// The 'OneShotShelved -> TimedShelved' transition of a <see cref="ObjectTypes.ShelvedStateMachineType" />
        /// (<see cref="AlarmConditionType_ShelvingState" />).
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ShelvedStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShelvedStateMachineType_OneShotShelvedToTimedShelved")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ShelvedStateMachineType_OneShotShelvedToTimedShelved")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ShelvedStateMachineType_OneShotShelvedToTimedShelved
        {
            // Wraps the OneShotShelved to TimedShelved transition, which completes the six
            // shelving transitions. Each of the three states now has exactly two listed exits, one
            // toward each other state.
            get { return new UANodeId(Opc.Ua.ObjectIds.ShelvedStateMachineType_OneShotShelvedToTimedShelved); }
        }

        /// <summary>
        /// The current HighHigh substate of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "HighHigh")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_HighHigh")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_HighHigh")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_HighHigh
        {
            // Wraps the HighHigh substate of the exclusive limit state machine. The four level
            // states here run HighHigh, High, Low, LowLow, and transition properties exist below
            // only for the adjacent pairs at each end.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_HighHigh); }
        }

        /// <summary>
        /// The current High substate of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_High")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_High")]
        public static UANodeId ExclusiveLimitStateMachineType_High
        {
            // Wraps the High substate node. High and HighHigh come from different stack members,
            // so code matching the current substate must check them separately rather than treat
            // one as covering the other.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_High); }
        }

        /// <summary>
        /// The current Low substate of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_Low")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_Low")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ExclusiveLimitStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_Low
        {
            // Wraps the Low substate node, the low-side counterpart of High. The getter only wraps
            // an identifier; nothing here reads, checks or orders the limit values themselves.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_Low); }
        }

        /// <summary>
        /// The current LowLow substate of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_LowLow")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_LowLow")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Alarm")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_LowLow
        {
            // Wraps the LowLow substate node, the outermost low level of the four listed and the
            // mirror of HighHigh on the other side.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_LowLow); }
        }

        /// <summary>
        /// The 'LowLow -> Low' transition of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Transition")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_LowLowToLow")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_LowLowToLow")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_LowLowToLow
        {
            // Wraps the LowLow to Low transition. As in the shelving names, the part before To is
            // the source and the part after it is the target, so this one steps from LowLow to the
            // adjacent Low level.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_LowLowToLow); }
        }

        /// <summary>
        /// The 'Low -> LowLow' transition of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ExclusiveLimitStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_LowToLowLow")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_LowToLowLow")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_LowToLowLow
        {
            // Wraps the Low to LowLow transition, the reverse of LowLowToLow. The low side has
            // just these two transition properties here, and no transition crossing between the
            // low and high levels is exposed in this class part.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_LowToLowLow); }
        }

        /// <summary>
        /// The 'HighHigh -> High' transition of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ExclusiveLimitStateMachine")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_HighHighToHigh")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_HighHighToHigh")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ExclusiveLimitStateMachineType_HighHighToHigh
        {
            // Wraps the HighHigh to High transition, mirroring LowLowToLow on the high side. It is
            // built anew on each read like every other identifier here.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_HighHighToHigh); }
        }

        /// <summary>
        /// The 'High -> HighHigh' transition of an <see cref="ObjectTypes.ExclusiveLimitAlarmType" />.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitStateMachineType_HighToHighHigh")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Transition")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitStateMachineType_HighToHighHigh")] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ExclusiveLimitStateMachineType_HighToHighHigh
        {
            // Wraps the High to HighHigh transition, the reverse of the previous one. The four
            // limit transitions form two back-and-forth pairs, one per side, matching the two
            // adjacent level pairs.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitStateMachineType_HighToHighHigh); }
        }

        /// <summary>
        /// The organizational object node for the LimitState (<see cref="ObjectTypes.ExclusiveLimitStateMachineType" />)
        /// of the Alarm.
        /// </summary>
        [NotNull] [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "StateMachine")] [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="ExclusiveLimitAlarmType_LimitState")] [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ExclusiveLimitAlarmType_LimitState")] [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")] [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")] [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static UANodeId ExclusiveLimitAlarmType_LimitState
        {
            // Wraps the LimitState node of the exclusive limit alarm type, the organizational node
            // named in its summary. Like every getter in this class, it takes no arguments, reads
            // one stack member of the same name, and creates a new UANodeId on each call.
            get { return new UANodeId(Opc.Ua.ObjectIds.ExclusiveLimitAlarmType_LimitState); }
        }

        #endregion
    }
}
