using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{

// ReSharper disable InconsistentNaming

#pragma warning disable 1591
#pragma warning disable CA1707, CA1704, CA1709, CA1726
#pragma warning disable CA2116
#pragma warning disable CA1702

public static class UAObjectTypeIds
{
	/// <summary>
	/// Root of the standard object type hierarchy; every other type identified in this class, event
	/// types included, derives from it directly or indirectly.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId BaseObjectType
	{
		// Each read builds a separate UANodeId, so code that uses one id repeatedly can store the
		// result once. The NotNull promise holds because a new expression cannot yield null.
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.BaseObjectType); }
	}

	/// <summary>
	/// Standard type definition of folder nodes that organize other nodes, such as the Objects
	/// folder at the top of the address space.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId FolderType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.FolderType); }
	}

	/// <summary>
	/// Type definition of nodes that describe a data type system, as opposed to the per-format
	/// encoding nodes identified by the next property.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId DataTypeSystemType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.DataTypeSystemType); }
	}

	/// <summary>
	/// Type definition of the encoding nodes that a structured data type references, one for each
	/// wire format it supports.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId DataTypeEncodingType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.DataTypeEncodingType); }
	}

	/// <summary>
	/// Type of the modelling rule objects, such as Mandatory and Optional, that instance
	/// declarations in a type definition refer to.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ModellingRuleType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ModellingRuleType); }
	}

	/// <summary>
	/// Type definition of the Server object every server exposes in namespace zero; its components
	/// are typed by the capability, diagnostics and redundancy ids below.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ServerType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ServerType); }
	}

	/// <summary>
	/// Type of the object under the Server object that advertises supported features; the operation
	/// limits object typed further down is one of its components.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ServerCapabilitiesType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ServerCapabilitiesType); }
	}

	/// <summary>
	/// Type of the server's diagnostics object; the sessions summary object typed by the next
	/// property sits beneath it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ServerDiagnosticsType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ServerDiagnosticsType); }
	}

	/// <summary>
	/// Summary container type that holds one diagnostics object per session, each typed by the id
	/// that follows.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SessionsDiagnosticsSummaryType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SessionsDiagnosticsSummaryType); }
	}

	/// <summary>
	/// Type of the diagnostics object kept for a single session inside the sessions summary.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SessionDiagnosticsObjectType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SessionDiagnosticsObjectType); }
	}

	/// <summary>
	/// Type of the vendor-specific information object under the Server object; servers subtype it
	/// to add their own nodes.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId VendorServerInfoType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.VendorServerInfoType); }
	}

	/// <summary>
	/// Base redundancy type; the next three properties identify its subtypes, so an exact
	/// comparison against this id alone will not match a server that declares one of them.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ServerRedundancyType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ServerRedundancyType); }
	}

	/// <summary>
	/// Subtype of ServerRedundancyType for redundancy where failover is handled by the servers and
	/// not visible to the client.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId TransparentRedundancyType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.TransparentRedundancyType); }
	}

	/// <summary>
	/// Subtype of ServerRedundancyType for redundancy where the client itself selects among the
	/// redundant servers.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonTransparentRedundancyType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonTransparentRedundancyType); }
	}

	/// <summary>
	/// Derives from NonTransparentRedundancyType, not directly from ServerRedundancyType, so it
	/// sits two levels below the base redundancy type.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonTransparentNetworkRedundancyType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonTransparentNetworkRedundancyType); }
	}

	/// <summary>
	/// Type of the object that reports per-call limits, such as how many nodes one service call may
	/// carry.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId OperationLimitsType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.OperationLimitsType); }
	}

	/// <summary>
	/// Type of objects that expose a file through methods such as Open, Read, Write and Close; the
	/// next property identifies a subtype.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId FileType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.FileType); }
	}

	/// <summary>
	/// Subtype of FileType for files that carry address space content that can be imported into a
	/// namespace.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AddressSpaceFileType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AddressSpaceFileType); }
	}

	/// <summary>
	/// Type of the per-namespace metadata objects that the next property's container groups
	/// together.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NamespaceMetadataType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NamespaceMetadataType); }
	}

	/// <summary>
	/// Type of the container object that holds one namespace metadata object for each namespace the
	/// server publishes.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NamespacesType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NamespacesType); }
	}

	/// <summary>
	/// Root of the event type hierarchy; the audit, system, model change, transition, condition and
	/// refresh event ids that follow all derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId BaseEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.BaseEventType); }
	}

	/// <summary>
	/// Base of the audit branch, whose events record actions that change server state or security
	/// settings.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditEventType); }
	}

	/// <summary>
	/// Audit type for security related actions; the channel, session and certificate audit ids
	/// below derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditSecurityEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditSecurityEventType); }
	}

	/// <summary>
	/// Audit type for secure channel actions; the open secure channel audit that follows is its
	/// subtype.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditChannelEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditChannelEventType); }
	}

	/// <summary>
	/// Audit raised when a client opens or renews a secure channel.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditOpenSecureChannelEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditOpenSecureChannelEventType); }
	}

	/// <summary>
	/// Audit type for session actions; the create, activate and cancel audits that follow derive
	/// from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditSessionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditSessionEventType); }
	}

	/// <summary>
	/// Audit raised when a client creates a session; the next property's URL mismatch audit is its
	/// subtype.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCreateSessionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCreateSessionEventType); }
	}

	/// <summary>
	/// Subtype of the create-session audit, reported when the endpoint URL the client used does not
	/// match what the server expects.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditUrlMismatchEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditUrlMismatchEventType); }
	}

	/// <summary>
	/// Audit raised when a client activates a session, for example when it supplies or changes user
	/// identity.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditActivateSessionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditActivateSessionEventType); }
	}

	/// <summary>
	/// Audit raised when a client cancels an outstanding request within its session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCancelEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCancelEventType); }
	}

	/// <summary>
	/// Parent of the six certificate audit types that follow, each naming one reason a certificate
	/// was rejected.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate whose contents do not match the data it was expected to
	/// carry.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateDataMismatchEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateDataMismatchEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate outside its validity period.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateExpiredEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateExpiredEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate that fails structural or signature checks.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateInvalidEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateInvalidEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate whose issuer chain is not trusted by the receiver.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateUntrustedEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateUntrustedEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate found on a revocation list.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateRevokedEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateRevokedEventType); }
	}

	/// <summary>
	/// Certificate audit for a certificate used for a purpose or host it was not issued for.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditCertificateMismatchEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditCertificateMismatchEventType); }
	}

	/// <summary>
	/// Parent of the four audit types that follow, covering changes to nodes and references in the
	/// address space.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditNodeManagementEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditNodeManagementEventType); }
	}

	/// <summary>
	/// Audit raised when nodes are added through the node management services.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditAddNodesEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditAddNodesEventType); }
	}

	/// <summary>
	/// Audit raised when nodes are deleted through the node management services.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditDeleteNodesEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditDeleteNodesEventType); }
	}

	/// <summary>
	/// Audit raised when references between nodes are added.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditAddReferencesEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditAddReferencesEventType); }
	}

	/// <summary>
	/// Audit raised when references between nodes are deleted.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditDeleteReferencesEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditDeleteReferencesEventType); }
	}

	/// <summary>
	/// Parent audit type for value changes; the write and history update audits that follow derive
	/// from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditUpdateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditUpdateEventType); }
	}

	/// <summary>
	/// Audit raised when attribute values are written through the Write service.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditWriteUpdateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditWriteUpdateEventType); }
	}

	/// <summary>
	/// Parent of the history update and history delete audit ids further down in the class.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryUpdateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryUpdateEventType); }
	}

	/// <summary>
	/// Audit type for method calls; the state and condition audit ids further down derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditUpdateMethodEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditUpdateMethodEventType); }
	}

	/// <summary>
	/// Base of system events; device failure, status change and the three refresh events further
	/// down all lie beneath it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SystemEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SystemEventType); }
	}

	/// <summary>
	/// System event reporting that a device the server depends on has failed.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId DeviceFailureEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.DeviceFailureEventType); }
	}

	/// <summary>
	/// System event reporting a change in the server's own status.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SystemStatusChangeEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SystemStatusChangeEventType); }
	}

	/// <summary>
	/// Base type for events that announce changes to the address space structure.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId BaseModelChangeEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.BaseModelChangeEventType); }
	}

	/// <summary>
	/// Model change event that carries a list of what changed, so a client can update its cached
	/// view of the address space.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId GeneralModelChangeEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.GeneralModelChangeEventType); }
	}

	/// <summary>
	/// Event announcing a change in meaning, such as an engineering unit, without a structural
	/// change to the address space.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SemanticChangeEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SemanticChangeEventType); }
	}

	/// <summary>
	/// Event inserted into a monitored item's queue to signal that older events were dropped
	/// because the queue was full.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId EventQueueOverflowEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.EventQueueOverflowEventType); }
	}

	/// <summary>
	/// Event reporting progress of a long-running operation on the server.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ProgressEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ProgressEventType); }
	}

	/// <summary>
	/// Object type, not an event type, despite following the event ids; it types each aggregate
	/// function a server offers for processed history reads.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AggregateFunctionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AggregateFunctionType); }
	}

	/// <summary>
	/// Base state machine type; the finite, shelving, limit and program state machine ids in this
	/// class derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId StateMachineType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.StateMachineType); }
	}

	/// <summary>
	/// Subtype of StateMachineType whose states and transitions are fixed, predefined nodes.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId FiniteStateMachineType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.FiniteStateMachineType); }
	}

	/// <summary>
	/// Type of the state objects inside a finite state machine; the next property identifies its
	/// initial state subtype.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId StateType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.StateType); }
	}

	/// <summary>
	/// Subtype of StateType marking the state a finite state machine starts in.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId InitialStateType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.InitialStateType); }
	}

	/// <summary>
	/// Type of the transition objects that connect two states of a finite state machine.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId TransitionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.TransitionType); }
	}

	/// <summary>
	/// Event raised when a state machine performs a transition; the program transition event
	/// further down derives from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId TransitionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.TransitionEventType); }
	}

	/// <summary>
	/// Audit raised when a method call changes a state machine's state; the program transition
	/// audit further down is its subtype.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditUpdateStateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditUpdateStateEventType); }
	}

	/// <summary>
	/// Root of the condition branch and itself an event type; the dialog, acknowledgeable and alarm
	/// ids that follow all derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ConditionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ConditionType); }
	}

	/// <summary>
	/// Condition subtype that asks an operator to choose a response, audited by the respond audit
	/// further down.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId DialogConditionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.DialogConditionType); }
	}

	/// <summary>
	/// Condition subtype that adds acknowledge and confirm handling; AlarmConditionType derives
	/// from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AcknowledgeableConditionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AcknowledgeableConditionType); }
	}

	/// <summary>
	/// Alarm base type; the limit and discrete alarm ids that follow derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AlarmConditionType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AlarmConditionType); }
	}

	/// <summary>
	/// Finite state machine type that tracks an alarm's shelving state, such as timed or one-shot
	/// shelving.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ShelvedStateMachineType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ShelvedStateMachineType); }
	}

	/// <summary>
	/// Alarm type driven by high and low limits; the exclusive and non-exclusive limit alarm ids
	/// derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId LimitAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.LimitAlarmType); }
	}

	/// <summary>
	/// State machine type that tracks which single limit is currently active in an exclusive limit
	/// alarm.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ExclusiveLimitStateMachineType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ExclusiveLimitStateMachineType); }
	}

	/// <summary>
	/// Limit alarm where only one limit state can be active at a time; the exclusive level,
	/// deviation and rate-of-change ids derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ExclusiveLimitAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ExclusiveLimitAlarmType); }
	}

	/// <summary>
	/// Limit alarm where several limit states can be active together; the non-exclusive level,
	/// deviation and rate-of-change ids derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonExclusiveLimitAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonExclusiveLimitAlarmType); }
	}

	/// <summary>
	/// Non-exclusive limit alarm that compares a value against fixed levels.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonExclusiveLevelAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonExclusiveLevelAlarmType); }
	}

	/// <summary>
	/// Exclusive limit alarm that compares a value against fixed levels.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ExclusiveLevelAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ExclusiveLevelAlarmType); }
	}

	/// <summary>
	/// Non-exclusive limit alarm that checks how far a value strays from a setpoint.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonExclusiveDeviationAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonExclusiveDeviationAlarmType); }
	}

	/// <summary>
	/// Exclusive limit alarm that checks how far a value strays from a setpoint.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ExclusiveDeviationAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ExclusiveDeviationAlarmType); }
	}

	/// <summary>
	/// Non-exclusive limit alarm that checks how fast a value changes.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId NonExclusiveRateOfChangeAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.NonExclusiveRateOfChangeAlarmType); }
	}

	/// <summary>
	/// Exclusive limit alarm that checks how fast a value changes.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ExclusiveRateOfChangeAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ExclusiveRateOfChangeAlarmType); }
	}

	/// <summary>
	/// Alarm type for discrete values; the off-normal alarm ids that follow derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId DiscreteAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.DiscreteAlarmType); }
	}

	/// <summary>
	/// Discrete alarm active while a value differs from its normal state; the system off-normal and
	/// trip ids derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId OffNormalAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.OffNormalAlarmType); }
	}

	/// <summary>
	/// Off-normal alarm for conditions that arise within the system itself.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SystemOffNormalAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SystemOffNormalAlarmType); }
	}

	/// <summary>
	/// Off-normal alarm reporting that a device has tripped.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId TripAlarmType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.TripAlarmType); }
	}

	/// <summary>
	/// Object type, not an event type, at the root of the condition classes; the process,
	/// maintenance and system classes derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId BaseConditionClassType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.BaseConditionClassType); }
	}

	/// <summary>
	/// Condition class marking conditions that arise from the controlled process.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ProcessConditionClassType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ProcessConditionClassType); }
	}

	/// <summary>
	/// Condition class marking conditions that call for maintenance.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId MaintenanceConditionClassType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.MaintenanceConditionClassType); }
	}

	/// <summary>
	/// Condition class marking conditions that arise from the system itself.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId SystemConditionClassType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.SystemConditionClassType); }
	}

	/// <summary>
	/// Parent audit type for method calls on conditions; the audit ids up to and including shelving
	/// derive from it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionEventType); }
	}

	/// <summary>
	/// Audit raised when a condition is enabled or disabled.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionEnableEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionEnableEventType); }
	}

	/// <summary>
	/// Audit raised when a comment is added to a condition.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionCommentEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionCommentEventType); }
	}

	/// <summary>
	/// Audit raised when an operator responds to a dialog condition.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionRespondEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionRespondEventType); }
	}

	/// <summary>
	/// Audit raised when a condition is acknowledged.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionAcknowledgeEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionAcknowledgeEventType); }
	}

	/// <summary>
	/// Audit raised when a condition is confirmed.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionConfirmEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionConfirmEventType); }
	}

	/// <summary>
	/// Audit raised when an alarm's shelving state is changed.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditConditionShelvingEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditConditionShelvingEventType); }
	}

	/// <summary>
	/// System event that marks the start of a condition refresh; the matching end event follows.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId RefreshStartEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.RefreshStartEventType); }
	}

	/// <summary>
	/// System event that marks the end of a condition refresh; conditions received between start
	/// and end form the refreshed set.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId RefreshEndEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.RefreshEndEventType); }
	}

	/// <summary>
	/// System event telling a client it should request a condition refresh.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId RefreshRequiredEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.RefreshRequiredEventType); }
	}

	/// <summary>
	/// Finite state machine type that models a running program with its own states and transitions.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ProgramStateMachineType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ProgramStateMachineType); }
	}

	/// <summary>
	/// Transition event raised by a program state machine; it derives from TransitionEventType.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ProgramTransitionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ProgramTransitionEventType); }
	}

	/// <summary>
	/// Audit raised when a program state machine transition is triggered through a method call.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditProgramTransitionEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditProgramTransitionEventType); }
	}

	/// <summary>
	/// Separate from AuditProgramTransitionEventType two properties above; each wraps its own stack
	/// constant, so the two are not interchangeable in comparisons.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId ProgramTransitionAuditEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.ProgramTransitionAuditEventType); }
	}

	/// <summary>
	/// Type of the object that holds history settings for a variable whose values are archived.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId HistoricalDataConfigurationType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.HistoricalDataConfigurationType); }
	}

	/// <summary>
	/// Type of the object that advertises which history features the server supports.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId HistoryServerCapabilitiesType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.HistoryServerCapabilitiesType); }
	}

	/// <summary>
	/// History update audit raised when stored events are inserted or replaced.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryEventUpdateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryEventUpdateEventType); }
	}

	/// <summary>
	/// History update audit raised when stored values are inserted, replaced or updated.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryValueUpdateEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryValueUpdateEventType); }
	}

	/// <summary>
	/// Parent of the three history delete audit ids that follow.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryDeleteEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryDeleteEventType); }
	}

	/// <summary>
	/// History delete audit for deleting raw or modified values over a time range.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryRawModifyDeleteEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryRawModifyDeleteEventType); }
	}

	/// <summary>
	/// History delete audit for deleting values at specific timestamps.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryAtTimeDeleteEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryAtTimeDeleteEventType); }
	}

	/// <summary>
	/// History delete audit for deleting stored events.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AuditHistoryEventDeleteEventType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AuditHistoryEventDeleteEventType); }
	}

	/// <summary>
	/// Type of the object that holds settings controlling how aggregates are computed over history.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId AggregateConfigurationType
	{
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.AggregateConfigurationType); }
	}

	/// <summary>
	/// Type of the object through which a client locks an object so others cannot change it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
	[JetBrains.Annotations.NotNull]
	public static UANodeId LockType
	{
		// Like every getter in this class, it performs no lookup and keeps no state; it only wraps
		// the stack constant on each call.
		get { return new UANodeId(Opc.Ua.ObjectTypeIds.LockType); }
	}
}

}
