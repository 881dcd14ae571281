/*
 * Exposes well-known OPC UA object node identifiers from the Opc.Ua stack's ObjectIds table as
 * read-only static properties typed as this library's UANodeId, so callers get them without
 * handling the stack's own NodeId type. Every getter builds a new UANodeId from the matching
 * Opc.Ua.ObjectIds constant each time it is read, and nothing is stored. There is therefore no
 * shared state and no call order to respect, and no setup or connection is needed first. The
 * attributes on each property only silence code-analysis naming and security rules and mark the
 * result as never null. They do not change what the getter returns.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// Defines node IDs for standard objects, variables or related entities ("ObjectIds").
	/// </summary>
	public static partial class UAObjectIds
	{
		/// <summary>
		/// XmlSchema_TypeSystem.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Xml")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Xml")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "TypeSystem", Justification = "Type System is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Xml_Type")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "TypeSystem")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId XmlSchema_TypeSystem
		{
			// Wraps the stack's XmlSchema_TypeSystem constant in a UANodeId built anew on every
			// read. A caller that needs the id many times, for example inside a loop, can keep the
			// returned value rather than reading the property again. The NotNull annotation holds
			// because a C# constructor call never yields null.
			get { return new UANodeId(Opc.Ua.ObjectIds.XmlSchema_TypeSystem); }
		}

		/// <summary>
		/// OPCBinarySchema_TypeSystem.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "OPCB")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Schema_Type")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "TypeSystem")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Schema")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "TypeSystem", Justification = "Type System is a term of art in OPC UA")]
		public static UANodeId OPCBinarySchema_TypeSystem
		{
			// Counterpart of XmlSchema_TypeSystem for the binary encoding's type system. The two
			// properties wrap differently named constants and name different nodes, so code that
			// chooses an encoding must use the property that matches it. As with every getter
			// here, the stack constant is passed straight to the UANodeId constructor with no
			// lookup in between.
			get { return new UANodeId(Opc.Ua.ObjectIds.OPCBinarySchema_TypeSystem); }
		}

		/// <summary>
		/// ServerType_ServerCapabilities.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Capability", Justification = "Capability is a term of art in OPC UA")]
		public static UANodeId ServerType_ServerCapabilities
		{
			// Names the ServerCapabilities component as it is declared on the ServerType
			// definition, not the live object under the Server node. Server_ServerCapabilities is
			// the instance counterpart. In the stack's naming, each underscore marks one browse
			// step down from the type or object named on its left.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerCapabilities); }
		}

		/// <summary>
		/// ServerType_ServerCapabilities_ModellingRules.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Capabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Rules", Justification = "Modelling Rules is a term of art in OPC UA")]
		public static UANodeId ServerType_ServerCapabilities_ModellingRules
		{
			// Follows the path one step deeper than ServerType_ServerCapabilities: ServerType,
			// then ServerCapabilities, then ModellingRules. Like its parent, it names a member of
			// a type declaration. Server_ServerCapabilities_ModellingRules is the id of the
			// matching member under the live Server object.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerCapabilities_ModellingRules); }
		}

		/// <summary>
		/// ServerType_ServerCapabilities_AggregateFunctions.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Capabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Function", Justification = "Aggregate Functions is a term of art in OPC UA")]
		public static UANodeId ServerType_ServerCapabilities_AggregateFunctions
		{
			// Same three-step pattern as the ModellingRules property just above, ending in
			// AggregateFunctions instead. It still refers to the ServerType declaration. Code that
			// reads a running server's list of aggregate functions would use
			// Server_ServerCapabilities_AggregateFunctions, which wraps a different constant.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerCapabilities_AggregateFunctions); }
		}

		/// <summary>
		/// ServerType_ServerDiagnostics.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Diagnosti")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerDiagnostics")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "serverdiagnostics", Justification = "ServerDiagnostics is a term of art in OPC UA")]
		public static UANodeId ServerType_ServerDiagnostics
		{
			// Names the ServerDiagnostics component declared on ServerType.
			// Server_ServerDiagnostics is the instance-side id for the same component under the
			// Server object. Mixing the two is easy because the names differ only in the first
			// segment.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerDiagnostics); }
		}

		/// <summary>
		/// ServerType_ServerDiagnostics_SessionsDiagnosticsSummary.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerDiagnostics")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Diagnosti")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Summar", Justification = "Summary is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId ServerType_ServerDiagnostics_SessionsDiagnosticsSummary
		{
			// Three-step path: ServerType, then ServerDiagnostics, then
			// SessionsDiagnosticsSummary. ServerDiagnosticsType_SessionsDiagnosticsSummary reaches
			// a node of the same name by a different route, starting from the diagnostics type
			// itself rather than from ServerType. Each property wraps its own constant, so one
			// cannot stand in for the other.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerDiagnostics_SessionsDiagnosticsSummary); }
		}

		/// <summary>
		/// ServerType_VendorServerInfo.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Vendor")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Vendor")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Vendor")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "VendorServerInfo")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "vendor", Justification = "'Vendor' is a term of art in OPC UA")]
		public static UANodeId ServerType_VendorServerInfo
		{
			// Names the VendorServerInfo component on the ServerType declaration. The getter does
			// no validation and no server round trip; it only wraps the constant. Whether a given
			// server exposes such a node is decided by that server, not by this property.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_VendorServerInfo); }
		}

		/// <summary>
		/// ServerType_ServerRedundancy.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Redundanc")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Redundanc")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Redundanc")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerRedundancy")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Redundanc")]
		public static UANodeId ServerType_ServerRedundancy
		{
			// Names the ServerRedundancy component on the ServerType declaration. Like every
			// property here, it returns a fresh UANodeId on each call. Callers comparing results
			// from two reads should therefore rely on whatever equality UANodeId provides, not on
			// object identity.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_ServerRedundancy); }
		}

		/// <summary>
		/// ServerType_Namespaces.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Namespac")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Namespac")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Namespac")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerNamespaces")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Namespac")]
		public static UANodeId ServerType_Namespaces
		{
			// Names the Namespaces component on the ServerType declaration. The NamespacesType_
			// properties further down start from the type of this component, not from ServerType.
			// That is why their first segment differs even though they concern namespace
			// information.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerType_Namespaces); }
		}

		/// <summary>
		/// ServerCapabilitiesType_OperationLimits.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "ServerCapabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Limit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "ServerCapabilit_Limit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilitiesType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Limits", Justification = "Operation Limits is a term of art in OPC UA")]
		public static UANodeId ServerCapabilitiesType_OperationLimits
		{
			// The left segment here is ServerCapabilitiesType itself, so this id names the
			// OperationLimits member as declared on the capabilities type. It is not reached
			// through ServerType or Server. Because of that, the path has two segments, not three.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerCapabilitiesType_OperationLimits); }
		}

		/// <summary>
		/// ServerCapabilitiesType_ModellingRules.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "ServerCapabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Rules")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "ServerCapabilit_Rules")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilitiesType")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Rules", Justification = "Modelling Rules is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId ServerCapabilitiesType_ModellingRules
		{
			// Three properties name a ModellingRules node by different paths: through
			// ServerCapabilitiesType, through ServerType_ServerCapabilities, and through
			// Server_ServerCapabilities. Each wraps a differently named constant, so picking the
			// wrong one gives an id for a different node, not an error.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerCapabilitiesType_ModellingRules); }
		}

		/// <summary>
		/// ServerCapabilitiesType_AggregateFunctions.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "ServerCapabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Functions")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "ServerCapabilit_Functions")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilitiesType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Function", Justification = "Aggregate Functions is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId ServerCapabilitiesType_AggregateFunctions
		{
			// Declared on ServerCapabilitiesType, like the OperationLimits and ModellingRules
			// properties above. As with ModellingRules, two other properties reach an
			// AggregateFunctions node: one through ServerType_ServerCapabilities and one through
			// Server_ServerCapabilities.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerCapabilitiesType_AggregateFunctions); }
		}

		/// <summary>
		/// ServerDiagnosticsType_SessionsDiagnosticsSummary.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "ServerDiagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Session")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "ServerDiagnosti_Session")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerDiagnosticsType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Summar", Justification = "Summary is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId ServerDiagnosticsType_SessionsDiagnosticsSummary
		{
			// Starts from ServerDiagnosticsType, so this is the SessionsDiagnosticsSummary member
			// as declared on the diagnostics type.
			// ServerType_ServerDiagnostics_SessionsDiagnosticsSummary reaches the same-named
			// member through ServerType and wraps a separate constant.
			get { return new UANodeId(Opc.Ua.ObjectIds.ServerDiagnosticsType_SessionsDiagnosticsSummary); }
		}

		/// <summary>
		/// SessionsDiagnosticsSummaryType_SessionPlaceholder.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "DiagnosticsSummaryTyp")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Session")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "DiagnosticsSummary_Session")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "SessionsDiagnosticsSummaryType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Session", Justification = "Placeholder is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder
		{
			// Names the session placeholder declared inside SessionsDiagnosticsSummaryType. In OPC
			// UA type definitions, a placeholder stands for entries that a server adds at run
			// time. This id is therefore suited to type-level lookups, not to addressing one
			// particular session.
			get { return new UANodeId(Opc.Ua.ObjectIds.SessionsDiagnosticsSummaryType_SessionPlaceholder); }
		}

		/// <summary>
		/// NamespacesType_AddressSpaceFile.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "AddressSpac")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Address")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Namespaces_Address")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "AddressSpaceFile")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "AddressSpac", Justification = "Address Space is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId NamespacesType_AddressSpaceFile
		{
			// Names the AddressSpaceFile member declared on NamespacesType. The two-segment form
			// shows that the path starts at the type, not at ServerType_Namespaces. The getter is
			// a plain pass-through of the constant, like every other property here.
			get { return new UANodeId(Opc.Ua.ObjectIds.NamespacesType_AddressSpaceFile); }
		}

		/// <summary>
		/// NamespacesType_NamespaceIdentifier.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "NamespacesTyp")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Identifier")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Namespaces_Identifier")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "NamespacesType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Namespac", Justification = "Namespace is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		public static UANodeId NamespacesType_NamespaceIdentifier
		{
			// Names the NamespaceIdentifier member declared on NamespacesType. It shares its first
			// segment with NamespacesType_AddressSpaceFile just above. Only the second segment,
			// and so the wrapped constant, tells the two apart.
			get { return new UANodeId(Opc.Ua.ObjectIds.NamespacesType_NamespaceIdentifier); }
		}

		/// <summary>
		/// NamespaceMetadataType_NamespaceFile.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "NamespaceMetadataTyp")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "File")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "NamespaceMetadata_File")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "NamespaceMetadataType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Namespac", Justification = "Namespace is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[JetBrains.Annotations.NotNull]
		public static UANodeId NamespaceMetadataType_NamespaceFile
		{
			// Starts from NamespaceMetadataType, not NamespacesType, so despite the similar names
			// it wraps a constant distinct from both NamespacesType_ properties above. The NotNull
			// annotation comes last in its attribute list, but attribute order has no effect on
			// behaviour.
			get { return new UANodeId(Opc.Ua.ObjectIds.NamespaceMetadataType_NamespaceFile); }
		}

		/// <summary>
		/// EventTypesFolder.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "EventType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "EventTypes")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "EventTypes", Justification = "EventTypes is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "EventTypes")]
		public static UANodeId EventTypesFolder
		{
			// Names the standard folder that holds event type definitions. Its single-segment name
			// marks it as a standalone object rather than a member of a type. The obsolete
			// EventTypes property that follows builds its result from this same constant.
			get { return new UANodeId(Opc.Ua.ObjectIds.EventTypesFolder); }
		}

		/// <summary>
		/// EventTypes (deprecated, please use EventTypesFolder instead).
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "EventTypes")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "EventType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "EventType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "EventTypes")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "EventTypes", Justification = "EventTypes is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.ObsoleteAttribute( "Use EventTypesFolder instead." )]
		public static UANodeId EventTypes
		{
			// Reads Opc.Ua.ObjectIds.EventTypesFolder, the same constant EventTypesFolder uses, so
			// both properties build their UANodeId from one value and differ only in name. The
			// Obsolete attribute, which has a message and no error flag, makes the compiler warn
			// at each call site. This steers callers to EventTypesFolder without breaking code
			// that still compiles against this name.
			get { return new UANodeId(Opc.Ua.ObjectIds.EventTypesFolder); }
		}

		/// <summary>
		/// Server.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Server")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "Server")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Server")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Server", Justification = "Server is a term of art in OPC UA")]
		public static UANodeId Server
		{
			// Names the Server object itself, the root from which the Server_ properties below
			// step to their members. Unlike the ServerType_ properties, this and the Server_ ids
			// name live instances in a server's address space, not declarations inside a type.
			get { return new UANodeId(Opc.Ua.ObjectIds.Server); }
		}

		/// <summary>
		/// Server_ServerCapabilities.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Server_Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Capability", Justification = "Capability is a term of art in OPC UA")]
		public static UANodeId Server_ServerCapabilities
		{
			// Instance-side counterpart of ServerType_ServerCapabilities: the ServerCapabilities
			// object found one step below the Server node. This is the id to use when reading a
			// connected server's actual capability values, not the type declaration.
			get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerCapabilities); }
		}

		/// <summary>
		/// Server_ServerCapabilities_ModellingRules.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Server_Capabilit")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Rules", Justification = "Modelling Rules is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Capabilit")]
		public static UANodeId Server_ServerCapabilities_ModellingRules
		{
			// Names the ModellingRules member under the live Server object's capabilities, two
			// steps below Server. This is one of the three ModellingRules ids here, and the one on
			// the instance side. The other two, ServerType_ServerCapabilities_ModellingRules and
			// ServerCapabilitiesType_ModellingRules, name declarations.
			get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerCapabilities_ModellingRules); }
		}

		/// <summary>
		/// Server_ServerCapabilities_AggregateFunctions.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Functions")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Capabilit")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerCapabilities")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "Function", Justification = "Aggregate Functions is a term of art in OPC UA")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[JetBrains.Annotations.NotNull]
		public static UANodeId Server_ServerCapabilities_AggregateFunctions
		{
			// Names the AggregateFunctions member under the live Server object's capabilities. It
			// mirrors ServerType_ServerCapabilities_AggregateFunctions and
			// ServerCapabilitiesType_AggregateFunctions, but wraps its own constant for the
			// instance node rather than for a declaration.
			get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerCapabilities_AggregateFunctions); }
		}

		/// <summary>
		/// Server_ServerDiagnostics.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
			 MessageId = "Server_Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
			 MessageId = "Server_Diagnosti")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			 Justification = "Reviewed, OK.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
			 MessageId = "ServerDiagnostics")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
			 MessageId = "Server_Diagnosti")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
			 MessageId = "serverdiagnostics", Justification = "ServerDiagnostics is a term of art in OPC UA")]
		public static UANodeId Server_ServerDiagnostics
		{
			// Instance-side counterpart of ServerType_ServerDiagnostics: the ServerDiagnostics
			// object directly below the Server node. Like every getter here, it returns a new
			// UANodeId each time and keeps nothing between calls.
			get { return new UANodeId(Opc.Ua.ObjectIds.Server_ServerDiagnostics); }
		}
	} // class
} // namespace
