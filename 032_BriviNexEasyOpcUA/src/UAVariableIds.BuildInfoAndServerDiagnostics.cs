/*
 * Supplies fixed OPC UA node identifiers as read-only static properties of one partial class. They
 * cover variables of the BuildInfo structure nested in ServerStatusType, two variables directly on
 * ServerStatusType, the same six BuildInfo members on BuildInfoType, and counters under
 * ServerDiagnosticsSummaryType. Each getter first states a non-null result contract and then
 * constructs a UANodeId from an integer literal, so no state is shared and no call order matters.
 * Nothing is cached, so each read yields a freshly built identifier. The SuppressMessage
 * attributes only silence code-analysis naming and security rules for the underscore-separated
 * names and do not change behavior.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.UA.OperationModel;


namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// IDs of specific variables.
	/// </summary>
	public static partial class UAVariableIds
	{
        #region ServerStatusType_BuildInfo

        /// <summary>
        /// ProductUri variable.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "URI")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Uri")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ProductUri")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ProductUri")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_ProductUri
		{
			// Exposes the ProductUri child of the BuildInfo structure inside ServerStatusType.
			// There is no backing field, so both statements below run on every read and each
			// caller receives its own constructed identifier.
			get
			{
				// Declares that the result will be non-null, matching the [NotNull] annotation
				// above. It takes no arguments, so it cannot inspect which number is returned. It
				// must come before the return, since no statement after a return executes.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// Only the literal defines the node. The trailing I=6189 is the OPC UA text
				// notation for a numeric identifier and has to be kept in step by hand. The six
				// BuildInfo ids in this region run from 6189 to 6194 in declaration order.
				return new UANodeId(6189); // I=6189
			}
		}

		/// <summary>
		/// ManufacturerName variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Manufacturer")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_ManufacturerName
		{
			// Built like the ProductUri getter, with the contract statement first and the
			// construction second. The two properties share no state.
			get
			{
				// This postcondition declaration is repeated in each getter because each property
				// body stands alone.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6190 is ProductUri's 6189 plus one, continuing the sequence of the BuildInfo
				// members.
				return new UANodeId(6190); // I=6190
			}
		}

		/// <summary>
		/// ProductName variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Product")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_ProductName
		{
			// Read-only and parameterless, so the result cannot vary with input and there is no
			// empty or null argument case to handle.
			get
			{
				// Makes the same non-null promise as the neighbouring getters.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// Third in the run: 6189 + 2 = 6191.
				return new UANodeId(6191); // I=6191
			}
		}

		/// <summary>
		/// SoftwareVersion variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Software")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_SoftwareVersion
		{
			// SoftwareVersion is the fourth BuildInfo member. Reordering these properties would
			// not change their ids, since each literal is fixed independently.
			get
			{
				// The contract line carries no id information, so only the literal below needs
				// checking when an id changes.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6192 = 6189 + 3. The value is not computed from a base, so editing ProductUri's
				// literal leaves this one unchanged.
				return new UANodeId(6192); // I=6192
			}
		}

		/// <summary>
		/// BuildNumber variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Number")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_BuildNumber
		{
			// Returns the BuildNumber node under ServerStatusType's BuildInfo.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6193 is fifth in the run that starts at 6189.
				return new UANodeId(6193); // I=6193
			}
		}

		/// <summary>
		/// BuildDate variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Date")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_BuildInfo_BuildDate
		{
			// Last of the six BuildInfo entries under ServerStatusType.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6194 closes the run. The next region starts at 3088, so the ids are grouped by
				// parent type rather than by number.
				return new UANodeId(6194); // I=6194
			}
		}

		#endregion

		#region ServerStatusType

		// Composite variables

		/// <summary>
		/// SecondsTillShutdown variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SecondsTillShutdown")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SecondsTillShutdown")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Shutdown")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SecondsTillShutdown")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_SecondsTillShutdown
		{
			// Points at the SecondsTillShutdown variable that sits directly on ServerStatusType
			// rather than inside the BuildInfo structure, which is why it has its own region.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 3088 has no numeric link to the 6189–6194 run above. ShutdownReason follows at
				// 3089.
				return new UANodeId(3088); // I=3088
			}
		}

		/// <summary>
		/// ShutdownReason variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ShutdownReason")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ShutdownReason")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Shutdown")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ShutdownReason")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerStatusType_ShutdownReason
		{
			// Second of the two variables kept directly under ServerStatusType in this region.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 3089 = 3088 + 1, next to SecondsTillShutdown.
				return new UANodeId(3089); // I=3089
			}
		}

		#endregion

		#region BuildInfoType

		/// <summary>
		/// ProductUri variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "URI")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Uri")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ProductUri")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ProductUri")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_ProductUri
		{
			// Same member name as ServerStatusType_BuildInfo_ProductUri, but addressed on
			// BuildInfoType itself and therefore a distinct node with a distinct id.
			get
			{
				// Gives the same non-null contract as every getter in this class part.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6197 = 6189 + 8. Each BuildInfoType id in this region is its
				// ServerStatusType_BuildInfo counterpart plus 8, but both literals are stored
				// separately and nothing here relies on that offset.
				return new UANodeId(6197); // I=6197
			}
		}

		/// <summary>
		/// ManufacturerName variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Manufacturer")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ManufacturerName")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_ManufacturerName
		{
			// Type-level ManufacturerName, as opposed to the
			// ServerStatusType_BuildInfo_ManufacturerName path. Picking the wrong one of the pair
			// yields a different node.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6198 pairs with 6190 above (6190 + 8).
				return new UANodeId(6198); // I=6198
			}
		}

		/// <summary>
		/// ProductName variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Product")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ProductName")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_ProductName
		{
			// Type-level ProductName. It differs from ServerStatusType_BuildInfo_ProductName only
			// in the leading segment of the name.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6199 = 6191 + 8.
				return new UANodeId(6199); // I=6199
			}
		}

		/// <summary>
		/// SoftwareVersion variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Software")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SoftwareVersion")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_SoftwareVersion
		{
			// Type-level SoftwareVersion entry, mirroring the fourth BuildInfo member above.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6200 is the counterpart of 6192.
				return new UANodeId(6200); // I=6200
			}
		}

		/// <summary>
		/// BuildNumber variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Number")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BuildNumber")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_BuildNumber
		{
			// Type-level BuildNumber entry.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6201 is the counterpart of 6193.
				return new UANodeId(6201); // I=6201
			}
		}

		/// <summary>
		/// BuildDate variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Date")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BuildDate")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId BuildInfoType_BuildDate
		{
			// Last BuildInfoType member, mirroring ServerStatusType_BuildInfo_BuildDate.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 6202 = 6194 + 8, ending the type-level run that began at 6197.
				return new UANodeId(6202); // I=6202
			}
		}

		#endregion

		#region ServerDiagnosticsSummaryType

		// Standalone variables

		/// <summary>
		/// ServerViewCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ServerViewCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ServerViewCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Server")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServerViewCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_ServerViewCount
		{
			// First of the counters grouped under ServerDiagnosticsSummaryType. These properties
			// only name nodes and read nothing from a server.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2275 starts this region. The ids here are not in declaration order as a whole,
				// so code that maps numbers back to names cannot assume a sorted sequence.
				return new UANodeId(2275); // I=2275
			}
		}

		/// <summary>
		/// CurrentSessionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "CurrentSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CurrentSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CurrentSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_CurrentSessionCount
		{
			// Identifier for the current session count.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2276 = 2275 + 1.
				return new UANodeId(2276); // I=2276
			}
		}

		/// <summary>
		/// CumulatedSessionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "CumulatedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CumulatedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CumulatedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_CumulatedSessionCount
		{
			// Cumulated rather than current session count, and a separate node from it.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2277 continues from 2276.
				return new UANodeId(2277); // I=2277
			}
		}

		/// <summary>
		/// SecurityRejectedSessionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SecurityRejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SecurityRejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SecurityRejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_SecurityRejectedSessionCount
		{
			// Sits between CumulatedSessionCount and RejectedSessionCount in the source, yet its
			// id lies far outside their 2275–2278 range.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 3050 breaks the sequence: the previous member returns 2277 and the next returns
				// 2278.
				return new UANodeId(3050); // I=3050
			}
		}

		/// <summary>
		/// RejectedSessionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RejectedSessionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_RejectedSessionCount
		{
			// Covers rejected sessions in general and is a separate node from
			// SecurityRejectedSessionCount above.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2278 resumes the run interrupted by 3050.
				return new UANodeId(2278); // I=2278
			}
		}

		/// <summary>
		/// SessionTimeoutCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SessionTimeoutCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SessionTimeoutCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SessionTimeoutCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_SessionTimeoutCount
		{
			// Counts session timeouts. Its id comes from the 3060s rather than the 2270s.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 3067, with SessionAbortCount next at 3068.
				return new UANodeId(3067); // I=3067
			}
		}

		/// <summary>
		/// SessionAbortCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SessionAbortCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SessionAbortCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Session")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SessionAbortCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_SessionAbortCount
		{
			// Session abort counter, adjacent in id to SessionTimeoutCount.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 3068 = 3067 + 1.
				return new UANodeId(3068); // I=3068
			}
		}

		/// <summary>
		/// PublishingIntervalCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "PublishingIntervalCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "PublishingIntervalCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Interval")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "PublishingIntervalCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_PublishingIntervalCount
		{
			// Starts the subscription-related group. The ids drop from 3068 to 2284 here, which
			// shows the members are ordered by topic rather than by number.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2284 is followed by 2285 and 2286 for the two subscription counts.
				return new UANodeId(2284); // I=2284
			}
		}

		/// <summary>
		/// CurrentSubscriptionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "CurrentSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CurrentSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Subscription")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CurrentSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_CurrentSubscriptionCount
		{
			// Current subscription count, distinct from the cumulated count below.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2285 = 2284 + 1.
				return new UANodeId(2285); // I=2285
			}
		}

		/// <summary>
		/// CumulatedSubscriptionCount variable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "CumulatedSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CumulatedSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Subscription")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CumulatedSubscriptionCount")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "_", Justification = "Compliance with OPC UA.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static UANodeId ServerDiagnosticsSummaryType_CumulatedSubscriptionCount
		{
			// Last member of this class part.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// 2286 ends the region. Like every getter here, it constructs a fresh UANodeId on
				// each call.
				return new UANodeId(2286); // I=2286
			}
		}

		#endregion

	}
}
