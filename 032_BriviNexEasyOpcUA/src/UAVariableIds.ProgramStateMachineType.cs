/*
 * Exposes 24 read-only static UANodeId properties on the static partial class UAVariableIds, each
 * named after an entry under the ProgramStateMachineType prefix. Every getter does the same two
 * things: it calls ContractUtils.EnsuresNotNullResult<UANodeId>() with no argument, then returns a
 * local set to default(UANodeId). No fields are declared, so nothing is cached or shared between
 * calls, and the properties can be read in any order. The attributes on each property are for
 * static-analysis tools, and no getter body reads them.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Provides <see cref="UANodeId"/> instances for a number of frequently needed OPC UA variable identifiers.
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_MaxRecycleCount" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_MaxRecycleCount
        {
            // The contract call comes first and receives no argument, so it cannot see the value
            // being returned. The local is then set to default(UANodeId) and returned unchanged,
            // with no step in between that could alter it.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics
        {
            // This name starts the diagnostics group. The ten properties after it add a
            // ProgramDiagnostics_ suffix to this name, but none of their getters reads this
            // property or depends on its result.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_CreateSessionId" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_CreateSessionId
        {
            // No static field holds the value, so each read of this property runs the getter again
            // and evaluates default(UANodeId) afresh. It does not hand back a value kept from an
            // earlier read.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_CreateClientName" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_CreateClientName
        {
            // The property has only a get accessor, so callers cannot assign to it. A different
            // result would need a change to this body, not a write from outside.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_InvocationCreationTime" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_InvocationCreationTime
        {
            // default(UANodeId) is fixed at compile time as the type's default value. No UANodeId
            // constructor runs on this path, so nothing in a constructor can affect what is
            // returned.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastTransitionTime" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastTransitionTime
        {
            // The SuppressMessage attributes switch off code-analysis rules, among them the naming
            // rule against underscores that names like
            // ProgramStateMachineType_ProgramDiagnostics_LastTransitionTime would otherwise
            // trigger. They do not change what the getter returns.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodCall" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodCall
        {
            // The NotNull annotation states an expectation for analysis tools. The getter body
            // itself does not consult it before returning nodeId.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodSessionId" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodSessionId
        {
            // The type argument given to EnsuresNotNullResult matches the property's declared
            // type, UANodeId. If either one is changed without the other, the contract call would
            // name a different type from the one returned.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodInputArguments" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodInputArguments
        {
            // The getter takes no parameters and reads no shared state, so it has no empty, null,
            // duplicate or out-of-range input to handle.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodOutputArguments" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodOutputArguments
        {
            // nodeId is a local that lives only for this call. Another getter, or another thread
            // reading the same property at the same time, works on its own copy of the variable.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodCallTime" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodCallTime
        {
            // The class is static, so this property belongs to the type and needs no instance.
            // Because the class is partial, other parts may add members to UAVariableIds, but this
            // getter refers to none of them.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ProgramDiagnostics_LastMethodReturnStatus" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ProgramDiagnostics_LastMethodReturnStatus
        {
            // This is the last of the ten ProgramDiagnostics_ names. A new diagnostics identifier
            // placed here needs the full attribute list copied as well, because its name will also
            // contain underscores.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_Ready_StateNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_Ready_StateNumber
        {
            // This starts the four _StateNumber names: Ready, Running, Suspended and Halted. Their
            // getters have the same body as the diagnostics getters above, so the grouping affects
            // only naming and the order of declaration.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_Running_StateNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_Running_StateNumber
        {
            // Declaration order has no effect at run time. Properties are reached by name, and
            // none of these getters reads another one.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_Suspended_StateNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_Suspended_StateNumber
        {
            // The contract call's result, if it has one, is not used. The returned expression
            // would be the same whatever that call produced.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_Halted_StateNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_Halted_StateNumber
        {
            // This is the last state-number name. The transition names that follow join two of
            // these state names in From-To order; for example, SuspendedToRunning pairs Suspended
            // as the source with Running as the target.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_HaltedToReady_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_HaltedToReady_TransitionNumber
        {
            // This is the first of eight _TransitionNumber names. Its name pairs Halted as the
            // source with Ready as the target; Halted appears as a source in no other name in this
            // group.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_ReadyToRunning_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_ReadyToRunning_TransitionNumber
        {
            // The summary above quotes the identifier with the same spelling as the property name.
            // When renaming, keep the two in step so the documentation matches the member.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_RunningToHalted_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_RunningToHalted_TransitionNumber
        {
            // Among the eight transition names, three start from Running (ToHalted, ToReady,
            // ToSuspended) and three from Suspended. Halted and Ready each start one.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_RunningToReady_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_RunningToReady_TransitionNumber
        {
            // The getter has no try or catch. If the contract call throws, the exception goes to
            // the caller before nodeId is assigned, and nothing is returned.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_RunningToSuspended_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_RunningToSuspended_TransitionNumber
        {
            // Reading this property repeatedly, for example in a loop, makes one contract call per
            // read, since no result is kept between reads.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_SuspendedToRunning_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_SuspendedToRunning_TransitionNumber
        {
            // By name, this is the reverse of RunningToSuspended. The two getters still have
            // separate bodies, and neither is derived from the other.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_SuspendedToHalted_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_SuspendedToHalted_TransitionNumber
        {
            // Running and Suspended are the two state names with a transition named toward each of
            // the other three states. This one completes the Suspended set together with
            // SuspendedToRunning and SuspendedToReady.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }

        /// <summary>
        /// Gets an instance of <see cref="UANodeId"/> for the "ProgramStateMachineType_SuspendedToReady_TransitionNumber" variable identifier.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ProgramStateMachineType_SuspendedToReady_TransitionNumber
        {
            // This is the last member of this part, and the class closes right after it. New
            // ProgramStateMachineType identifiers go above this point, using the same attribute
            // list and getter layout.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId nodeId = default(UANodeId); return nodeId; }
        }
    }
}
