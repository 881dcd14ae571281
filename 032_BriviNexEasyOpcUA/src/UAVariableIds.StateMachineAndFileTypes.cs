#pragma warning disable 1591
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// Contains OPC UA standard <see cref="UANodeId"/> constant values.
	/// </summary>
	public static partial class UAVariableIds
	{
		/// <summary>
		/// Every member of this class carries the same SuppressMessage set. The naming rules
		/// CA1702, CA1704, CA1707, CA1709 and CA1726 are silenced because each name joins a
		/// standard type name and a member name with an underscore, as in TransitionVariableType
		/// plus Name, and keeps the standard's spelling and casing instead of .NET conventions.
		/// CA2116 is silenced because the getter calls into the BriviNex.BaseLib contracts
		/// assembly. Copy the whole set onto any new member, or code analysis reports it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionVariableType_Name
		{
			// The getter has two statements and no branches: the contract call, then a local of
			// type UANodeId that is set with the target-typed default literal and returned as is.
			// That literal needs C# 7.1 or later. The local named _ is declared with a type, so it
			// is an ordinary variable, not a discard.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// Number is the second of four TransitionVariableType members declared together, after
		/// Name and before TransitionTime and EffectiveTransitionTime. Their order in the source
		/// has no effect on what any of them returns, because no getter reads another.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionVariableType_Number
		{
			// No backing field stands behind this getter, so every read runs the body again and
			// produces its value anew. A caller that wants one value for repeated use should read
			// the property once and keep the result.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionVariableType_TransitionTime
		{
			// The contract call comes before the local and the return because any statement placed
			// after the return would be unreachable. It passes no argument and supplies only
			// UANodeId as its generic parameter.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// EffectiveTransitionTime completes the TransitionVariableType group. Each member name is
		/// public API, so renaming or removing one breaks compiled callers as well as source that
		/// refers to it. A new name must not repeat one declared in any other part of the partial
		/// class, or compilation fails.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionVariableType_EffectiveTransitionTime
		{
			// UAVariableIds is a static class, so it cannot be instantiated or used as a type
			// argument. Callers reach this value only as
			// UAVariableIds.TransitionVariableType_EffectiveTransitionTime or through a using
			// static directive.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// CurrentState opens a two-member FiniteStateMachineType group with LastTransition. The
		/// two getters are identical apart from their names, so in code the member a caller picks
		/// is the only thing that tells them apart.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId FiniteStateMachineType_CurrentState
		{
			// In every getter here, the generic argument of EnsuresNotNullResult is the same type
			// as the property. If a property's type is ever changed, change that argument with it
			// so that both keep naming one type.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// LastTransition closes the FiniteStateMachineType group. The SuppressMessage attributes
		/// are conditional on the CODE_ANALYSIS symbol, so they are compiled into the assembly only
		/// in builds that define it, and they never affect running code.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId FiniteStateMachineType_LastTransition
		{
			// The getter takes no parameters and the class is static, so nothing a caller passes
			// or sets can change what it returns. There is no empty, null or out-of-range input to
			// handle.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// FiniteStateVariableType_Id and the next property, FiniteTransitionVariableType_Id,
		/// differ only by State versus Transition in the middle of their names. Picking the wrong
		/// one still compiles without error, and nothing at build time flags the swap.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId FiniteStateVariableType_Id
		{
			// Each attribute and type reference in these declarations starts with global::, so
			// name lookup begins at the global namespace. A type or namespace called System,
			// JetBrains or BriviNex declared inside BriviNex.EasyOpc.UA therefore cannot capture
			// these names.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// FiniteTransitionVariableType_Id is the only member whose prefix starts with
		/// FiniteTransition. Like FiniteStateVariableType_Id, StateType_StateNumber and
		/// TransitionType_TransitionNumber, it stands alone under its prefix instead of in a group.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId FiniteTransitionVariableType_Id
		{
			// Reading this property does nothing in this class part beyond the contract call and
			// the return, with no logging, caching or locking.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// StateType_StateNumber and TransitionType_TransitionNumber, declared next, mirror each
		/// other: each prefix, without its Type suffix, reappears before Number in the member part
		/// of the name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId StateType_StateNumber
		{
			// All 24 getters call the same static generic method on ContractUtils, bound at
			// compile time. Renaming, moving or changing the signature of that method breaks every
			// getter in this file at once.
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// TransitionType_TransitionNumber has no link in code to TransitionVariableType_Number
		/// above, despite the similar names. The two share nothing beyond the common getter shape.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionType_TransitionNumber
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// TransitionEventType has six members here, in three pairs: Transition, FromState and
		/// ToState, each followed at once by a three-part sibling ending in _Id. The plain and _Id
		/// forms are separate properties, and neither is computed from the other.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_Transition
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// Transition_Id carries the underscore-joined naming one level deeper. When adding another
		/// such pair, place the _Id form straight after its plain form, as the three existing pairs
		/// do.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_Transition_Id
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// FromState and ToState, together with their _Id siblings, keep the same plain-then-_Id
		/// layout as Transition.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_FromState
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_FromState_Id
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_ToState
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// ToState_Id closes the TransitionEventType group of six. Members are ordered by type
		/// prefix, not alphabetically, so a new member belongs beside the others of its prefix, not
		/// at its sorted position.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId TransitionEventType_ToState_Id
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// Unlike TransitionEventType_FromState_Id, AuditUpdateStateEventType_OldStateId has Id
		/// inside its member part with no underscore before it. Keep each name spelled exactly as
		/// declared, because callers must match it character for character.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId AuditUpdateStateEventType_OldStateId
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// NewStateId pairs with OldStateId. Since the bodies are the same, which state a caller
		/// means rests solely on which of the two names it reads.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId AuditUpdateStateEventType_NewStateId
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// OpenFileMode_EnumValues is the only member whose prefix does not end in Type. Its getter
		/// still returns UANodeId like every other member, so it yields a node id, not enumeration
		/// values.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId OpenFileMode_EnumValues
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// OpenMethodType, CloseMethodType and ReadMethodType supply the last five members, each
		/// suffixed InputArguments or OutputArguments. OpenMethodType and ReadMethodType each have
		/// both, in Input-then-Output order.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId OpenMethodType_InputArguments
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId OpenMethodType_OutputArguments
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		/// <summary>
		/// CloseMethodType_InputArguments sits between the OpenMethodType and ReadMethodType pairs
		/// and has the same getter body as every other member.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId CloseMethodType_InputArguments
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId ReadMethodType_InputArguments
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[global::JetBrains.Annotations.NotNull]
		public static UANodeId ReadMethodType_OutputArguments
		{
			get { global::BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); UANodeId _ = default; return _; }
		}
	}
}
#pragma warning restore 1591
