using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Opc.Ua;

using Contract = System.Diagnostics.Contracts.Contract;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// UA Variable Ids.
/// </summary>
public static partial class UAVariableIds
{
    #region Public Methods

    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_SessionId
    ///
    /// The session identifier assigned to the session.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SessionId
    {
        // Each read builds a new UANodeId around the stack's VariableIds value, so two reads never
        // return the same object and a reference comparison between them is always false. Compare
        // the identifiers by value, or keep one read in a local when it is used several times. The
        // Contract.Ensures call states that the result is never null. The Code Contracts rewriter
        // checks this postcondition at run time only when the build enables it. Static checking
        // also relies on it, so callers may skip their own null test.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SessionId); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdOfSession
    ///
    ///   The user reported by the client application. Is safe for subscribing.
    ///   This is a duplicate of Session_Diagnostics_ClientUserIdHistory_1
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdOfSession
    {
        // This follows the same pattern as the getter above: a fresh wrapper on every read, and a
        // non-null result promised by the contract. The name mirrors the stack constant exactly,
        // underscores included, which is why the naming rules are suppressed. Renaming the
        // property to satisfy the analyzer would break every caller that looks it up by this name.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdOfSession); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdHistory
    ///
    /// The list of the most recent user names specified by the client. The first element in the list is the most recent.
    /// The client only adds entries to the list if the user identity is different from the current value.
    /// This is defined as a list to make it extensible to support multiple UserTokenPolicies in the future.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdHistory
    {
        // The value behind this identifier is a list with the most recent entry first. Read index
        // zero for the latest user. Do not assume the list is non-empty or that its length is
        // fixed.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdHistory); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_AuthenticationMechanism
    ///
    /// The method used for authenticating the client.
    /// Userpassword – the token contains a user identifier and password.
    /// Certificate – the token is an X509 certificate. This is valid only with SecurityPolicy.None.
    /// IssuedToken – the token is an issued security token which contains a user identity.
    /// Anonymous – anonymous access (token is empty).
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_AuthenticationMechanism
    {
        // The Contract.Ensures call must stay the first statement in the getter. Code Contracts
        // accepts postconditions only at the start of a member body, before any other code. Moving
        // it below the return would stop the contract tools from recognising it.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_AuthenticationMechanism); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_Encoding
    ///
    /// The name of the encoding used for the UserIdentityToken.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_Encoding
    {
        // This only supplies the identifier of the encoding variable. Reading it still needs a
        // live session on the server, and failures surface from that read, not from this getter.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_Encoding); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_TransportProtocol
    ///
    /// The transport protocol used in the channel.
    /// The uri uses the http://opcfoundation.org/UA/transportprofile space to name the different transport profiles.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_TransportProtocol
    {
        // The CA2116 suppression is repeated on every accessor because the rule is reported per
        // method. Removing it from one getter brings the warning back only for that accessor.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_TransportProtocol); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_SecurityMode
    ///
    /// The security mode for the session.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityMode
    {
        // This wraps the stack constant for the security mode variable. The property and the
        // constant share one name, so a search for either finds both.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityMode); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_SecurityPolicyUri
    ///
    /// The OPC UA security policy that secures the channel.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityPolicyUri
    {
        // The node id is resolved against the server's standard namespace held in the stack
        // constant. No namespace lookup happens here.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityPolicyUri); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SessionSecurityDiagnostics_ClientCertificate
    ///
    /// The application instance certificate issued to the client. Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientCertificate
    {
        // This returns the identifier for the client certificate variable. The certificate itself
        // comes back only when the node is read.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientCertificate); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnosticsArray_5_SessionPlaceholder_SubscriptionDiagnosticsArray
    ///
    /// A table some key diagnostics information for the session.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SubscriptionDiagnosticsArray
    {
        // This identifier refers to a table rather than a single value. Code that reads it should
        // expect an array result, which may be empty when the session has no subscriptions.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionsDiagnosticsSummaryType_SessionPlaceholder_SubscriptionDiagnosticsArray); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics
    ///
    /// The diagnostics information for the session.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics
    {
        // This points at the whole diagnostics structure. The getters that follow address its
        // individual fields for finer-grained reads.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_1_SessionId
    ///
    /// The server-assigned identifier for the session.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_SessionId
    {
        // This accessor carries only CA1707, unlike its neighbours, because its name has no
        // compound word for CA1702 to flag.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_SessionId); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_2_SessionName
    ///
    /// The user-supplied name for the session. This is the name passed by the client in the CreateSession request.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_SessionName
    {
        // The value is the name the client passed when creating the session. It can differ between
        // sessions that share the same client.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_SessionName); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_3_ClientDescription
    ///
    /// The client description supplied by the client in the CreateSession request.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ClientDescription
    {
        // The same wrapping rule applies here: a new object on every read, never null.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_ClientDescription); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_4_ServerUri
    ///
    /// The HostName supplied by the client in the CreateSession call. Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ServerUri
    {
        // The identifier is taken from the stack constant of the same name. Check that constant,
        // not this summary, for what the node actually holds.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_ServerUri); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_5_EndpointUrl
    ///
    /// The endpoint URL supplied by the client in the CreateSession call.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_EndpointUrl
    {
        // The value is reported as the client supplied it, so it may not match the endpoint the
        // server actually listens on.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_EndpointUrl); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_6_LocaleIds
    ///
    /// The list of locale ids requested by the client for the session.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_LocaleIds
    {
        // This identifier refers to a list. It can be empty when the client requested no locales.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_LocaleIds); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_7_ActualSessionTimeout
    ///
    /// Actual Session timeout in milliseconds.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ActualSessionTimeout
    {
        // The timeout is in milliseconds. For example, a value of 60000 means one minute of
        // inactivity before the session expires.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_ActualSessionTimeout); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_8_MaxResponseMessageSize
    ///
    /// This represents the length of the longest message that the Client can receive from the Server.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_MaxResponseMessageSize
    {
        // The size limit applies to responses sent from server to client. It does not limit
        // requests from the client.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_MaxResponseMessageSize); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_9_ClientConnectionTime
    ///
    /// The time of the connection with the Client
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ClientConnectionTime
    {
        // This returns the identifier for the connection time. The time value itself comes from
        // the server only when the node is read.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_ClientConnectionTime); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_10_ClientLastContactTime
    ///
    /// This represents the time that the Client last used the Session (i.e. last issued a request)
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ClientLastContactTime
    {
        // The value changes with every request the client makes. Monitoring this node therefore
        // produces frequent updates.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_ClientLastContactTime); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_11_CurrentSubscriptionsCount
    ///
    /// This represents the current number of Subscriptions for this Session.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_CurrentSubscriptionsCount
    {
        // The count covers only this session's subscriptions. To get a server-wide total, add up
        // the counts of every session.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_CurrentSubscriptionsCount); }
    }
    /// <summary>
    /// Server_Sessions_7_SessionDiagnostics_12_CurrentMonitoredItemsCount
    ///
    /// This represents the current combined number of MonitoredItems (includes EventSubscriptions) for this Session.
    /// Is safe for subscribing.
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
                     Justification = "Compatibility with UA.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
                     Justification = "Compatibility with UA.")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_CurrentMonitoredItemsCount
    {
        // The count includes event monitored items as well as data items. For example, three data
        // items and one event item read as four.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
                         Justification = "Silverlight not supported.")]
        get { Contract.Ensures(Contract.Result<UANodeId>() != null); return new UANodeId(VariableIds.SessionDiagnosticsObjectType_SessionDiagnostics_CurrentMonitoredItemsCount); }
    }

    #endregion
}
}
