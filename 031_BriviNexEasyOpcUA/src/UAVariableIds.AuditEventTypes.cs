/*
 * Exposes the node ids of variables that belong to OPC UA audit event types as UANodeId values for
 * callers of this library. Each static getter wraps the Opc.Ua.VariableIds constant of the same
 * name in a new UANodeId, so the stack's identifiers reach callers through this library's own
 * type. The getters share no state, take no input and may be read in any order. They are grouped
 * by event type, with the name after the underscore naming the variable of that event type.
 */
#region Using directives

using JetBrains.Annotations;
using Opc.Ua;

#endregion

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Contains node ids of variables defined by the OPC protocol specification.
/// </summary>
////////////////////////////////////////////////////////////////////////////////
// ReSharper disable InconsistentNaming
public static partial class UAVariableIds
// ReSharper restore InconsistentNaming
{
    // Audit event type properties...

    #region Audit event type properties

    // AuditEventType

    public static UANodeId AuditEventType_ClientAuditEntryId
    {
        // The getter builds a new UANodeId on every read instead of caching one, so each call
        // returns a separate instance. NotNull holds because a constructor call never yields null.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditEventType_ClientAuditEntryId); }
    }

    /// <summary>
    /// Like every getter here, this reads only the VariableIds constant with the identical name, so
    /// the mapping stays one-to-one by name.
    /// </summary>
    public static UANodeId AuditEventType_ClientUserId
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditEventType_ClientUserId); }
    }

    // AuditChannelEventType
    
    public static UANodeId AuditChannelEventType_SecureChannelId
    {
        // SecureChannelId is also exposed under AuditCreateSessionEventType and
        // AuditActivateSessionEventType. Each of the three reads its own VariableIds constant, so
        // use the one named for the event type being handled.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditChannelEventType_SecureChannelId); }
    }

    //AuditOpenSecureChannelEventType

    public static UANodeId AuditOpenSecureChannelEventType_ClientCertificate
    {
        // AuditCreateSessionEventType has a matching pair of certificate and thumbprint getters,
        // and each pair reads its own constants.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_ClientCertificate); }
    }

    public static UANodeId AuditOpenSecureChannelEventType_ClientCertificateThumbprint
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_ClientCertificateThumbprint); }
    }

    public static UANodeId AuditOpenSecureChannelEventType_RequestType
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_RequestType); }
    }

    public static UANodeId AuditOpenSecureChannelEventType_SecurityPolicyUri
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_SecurityPolicyUri); }
    }

    public static UANodeId AuditOpenSecureChannelEventType_SecurityMode
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_SecurityMode); }
    }
    
    public static UANodeId AuditOpenSecureChannelEventType_RequestedLifetime
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditOpenSecureChannelEventType_RequestedLifetime); }
    }

    // AuditSessionEventType

	public static UANodeId AuditSessionEventType_SessionId
    {
        // SessionId is the one variable listed for AuditSessionEventType. The session groups that
        // follow list their own variables and do not repeat it.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditSessionEventType_SessionId); }
    }

    //AuditCreateSessionEventType

    public static UANodeId AuditCreateSessionEventType_SecureChannelId
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCreateSessionEventType_SecureChannelId); }
    }

    public static UANodeId AuditCreateSessionEventType_ClientCertificate
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCreateSessionEventType_ClientCertificate); }
    }

    public static UANodeId AuditCreateSessionEventType_ClientCertificateThumbprint
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCreateSessionEventType_ClientCertificateThumbprint); }
    }

    public static UANodeId AuditCreateSessionEventType_RevisedSessionTimeout
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCreateSessionEventType_RevisedSessionTimeout); }
    }
    
    // AuditUrlMismatchEventType
    
    public static UANodeId AuditUrlMismatchEventType_EndpointUrl
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditUrlMismatchEventType_EndpointUrl); }
    }
    
    // AuditActivateSessionEventType
    
    public static UANodeId AuditActivateSessionEventType_ClientSoftwareCertificates
    {
        // This is a plural name, unlike the single Certificate variable under
        // AuditCertificateEventType further down.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditActivateSessionEventType_ClientSoftwareCertificates); }
    }

	public static UANodeId AuditActivateSessionEventType_UserIdentityToken
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditActivateSessionEventType_UserIdentityToken); }
    }

    public static UANodeId AuditActivateSessionEventType_SecureChannelId
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditActivateSessionEventType_SecureChannelId); }
    }

    // AuditCancelEventType

    public static UANodeId AuditCancelEventType_RequestHandle
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCancelEventType_RequestHandle); }
    }

    // AuditCertificateEventType
    
    public static UANodeId AuditCertificateEventType_Certificate
    {
        // Certificate-related variables are found under three event types here: open secure
        // channel, create session and this certificate group.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCertificateEventType_Certificate); }
    }
    
    // AuditCertificateDataMismatchEventType
    
    public static UANodeId AuditCertificateDataMismatchEventType_InvalidHostname
    {
        // The two mismatch variables, InvalidHostname and InvalidUri, are separate getters.
        // Callers that need both read each one.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCertificateDataMismatchEventType_InvalidHostname); }
    }

    public static UANodeId AuditCertificateDataMismatchEventType_InvalidUri
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditCertificateDataMismatchEventType_InvalidUri); }
    }
    
    // AuditAddNodesEventType
    
    public static UANodeId AuditAddNodesEventType_NodesToAdd
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditAddNodesEventType_NodesToAdd); }
    }

    // AuditDeleteNodesEventType
    
    public static UANodeId AuditDeleteNodesEventType_NodesToDelete
    {
        [NotNull]
        get { return new UANodeId(VariableIds.AuditDeleteNodesEventType_NodesToDelete); }
    }

    // AuditAddReferencesEventType
    
    public static UANodeId AuditAddReferencesEventType_ReferencesToAdd
    {
        // The audit region ends with this getter. A new audit variable is added the same way: a
        // NotNull getter wrapping the VariableIds constant whose name matches the property.
        [NotNull]
        get { return new UANodeId(VariableIds.AuditAddReferencesEventType_ReferencesToAdd); }
    }
    
    #endregion
}
}
