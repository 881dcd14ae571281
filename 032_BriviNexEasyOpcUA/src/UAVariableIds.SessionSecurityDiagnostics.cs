/*
 * Exposes a fixed set of read-only static UANodeId properties on the static partial class
 * UAVariableIds, whose underscore-joined names follow a path from a type, through a placeholder or
 * instance, to a child node, such as the security diagnostics of a session placeholder and the
 * children of a session diagnostics object. Each getter takes no input and calls
 * BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>() before returning
 * default(UANodeId). The getters themselves read and write no field, so the properties share
 * nothing and can be read in any order and any number of times. Every property carries the same
 * JetBrains NotNull annotation and the same six code analysis suppressions.
 */
namespace BriviNex.EasyOpc.UA {
  public static partial class UAVariableIds {
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_QueryNextCount {
      // The getter reads no field and takes no argument, so every read runs the same two
      // statements and needs no setup call beforehand.
      get {
        // The type argument of EnsuresNotNullResult matches the property type UANodeId. If the
        // property type changes, change the type in both places, and keep this call ahead of the
        // return, because nothing placed after a return statement runs.
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        // default(UANodeId) depends on no input, so repeated reads of this property give the same
        // value.
        return default(UANodeId);
      }
    }
    /// <summary>
    /// RegisterNodesCount sits beside QueryNextCount and UnregisterNodesCount under the shared
    /// SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics prefix.
    /// SuppressMessageAttribute is marked Conditional("CODE_ANALYSIS") in the framework, so these
    /// suppressions are only compiled into the assembly when that symbol is defined. The NotNull
    /// annotation has no such condition.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_RegisterNodesCount {
      get {
        // Same two-statement pattern as the QueryNextCount getter; the three counter properties
        // differ only in their names, so a change to the pattern belongs in all three.
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// UnregisterNodesCount is the last of the three counters under the placeholder's
    /// SessionDiagnostics prefix. The next property moves to a sibling node of that
    /// SessionDiagnostics, not to a child of it.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionDiagnostics_UnregisterNodesCount {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics is the prefix
    /// of the nine properties that follow, from SessionId through ClientCertificate. A renamed
    /// prefix here has to be carried into all nine names to keep the path form.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics {
      get {
        // This getter returns the same default(UANodeId) as its nine children's getters. Callers
        // cannot tell the parent's value from a child's value by comparing results.
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// This SessionId lies under the SessionSecurityDiagnostics path of the summary type's
    /// placeholder. It is a separate property from
    /// SessionDiagnosticsObjectType_SessionDiagnostics_SessionId further down, even though both
    /// names end in SessionId.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SessionId {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ClientUserIdOfSession and the following ClientUserIdHistory share the ClientUserId stem but
    /// are separate properties with their own attribute sets.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdOfSession {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ClientUserIdHistory has the same attributes as its siblings. The CA1704 and CA1709
    /// suppressions apply to the whole property name, including the path segments before this last
    /// one.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientUserIdHistory {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// AuthenticationMechanism is the fourth child under the SessionSecurityDiagnostics prefix,
    /// declared directly after the two client user id properties.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_AuthenticationMechanism {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// Encoding is the shortest final segment in this group. The CA1707 suppression is still needed
    /// because the full name contains underscores between its path segments.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_Encoding {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// TransportProtocol is another child of the same SessionSecurityDiagnostics prefix, built with
    /// the same two-statement getter as its siblings.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_TransportProtocol {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SecurityMode and the following SecurityPolicyUri share the Security stem as children of the
    /// same prefix.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityMode {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SecurityPolicyUri ends in Uri. CA1726 and CA1704 are suppressed for the full name here, as
    /// on every property.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_SecurityPolicyUri {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ClientCertificate is the ninth and last child of the SessionSecurityDiagnostics prefix. The
    /// property after it returns one level up, to the placeholder.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SessionSecurityDiagnostics_ClientCertificate {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SubscriptionDiagnosticsArray hangs directly off
    /// SessionsDiagnosticsSummaryType_SessionPlaceholder, beside SessionSecurityDiagnostics rather
    /// than inside it. Its name has one segment fewer than the properties before it.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionsDiagnosticsSummaryType_SessionPlaceholder_SubscriptionDiagnosticsArray {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SessionDiagnosticsObjectType_SessionDiagnostics starts a second naming root that is
    /// unrelated to the summary type's placeholder. It is the prefix of the eight properties that
    /// follow, from SessionId through MaxResponseMessageSize.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// This SessionId sits under the object type's SessionDiagnostics path. It is distinct from the
    /// SessionSecurityDiagnostics_SessionId property declared earlier.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_SessionId {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// SessionName comes directly after SessionId under the same
    /// SessionDiagnosticsObjectType_SessionDiagnostics prefix and has an identical attribute set.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_SessionName {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ClientDescription is the third child of the object type's SessionDiagnostics prefix.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ClientDescription {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ServerUri and the following EndpointUrl are neighbouring children of the same prefix. Their
    /// names end in Uri and Url respectively and must not be swapped when referenced.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ServerUri {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// EndpointUrl uses the same getter body as every other property here.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_EndpointUrl {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// LocaleIds is the sixth child of the object type's SessionDiagnostics prefix.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_LocaleIds {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// ActualSessionTimeout is the seventh child of the object type's SessionDiagnostics prefix and
    /// uses the same getter pattern as its siblings.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_ActualSessionTimeout {
      get {
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
    /// <summary>
    /// MaxResponseMessageSize is the last property of the class body and the eighth child of
    /// SessionDiagnosticsObjectType_SessionDiagnostics. New properties go after it, with the same
    /// seven attributes and the same two-statement getter.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SessionDiagnosticsObjectType_SessionDiagnostics_MaxResponseMessageSize {
      get {
        // The closing getter calls the contract helper before returning default(UANodeId), in the
        // same order as every getter above it.
        BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
      }
    }
  }
}
