#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region _UACertificateAcceptancePolicy Interface

/// <remarks/>
[ComVisible(true)]
[CLSCompliant(false)]
[ContractClass(typeof(_UACertificateAcceptancePolicyContract))]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[Description("Contains parameters that determine which certificates are accepted.")]
[Guid("52BE490E-DFCD-42A4-BCEA-1B6CC025E604"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
[InterfaceKind(ComInterfaceKind.Dual)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")] 
[MembersFrom(typeof(BaseLib._Parameters))]
public interface _UACertificateAcceptancePolicy
{
    /// <summary>
    /// Gets the Type of the current instance.
    /// </summary>
    [CanBeNull]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [Description("Gets the Type of the current instance.")]
    Type GetType();

    /// <summary>
    /// The display string for the current object.
    /// </summary>
    [DispId(0)]
    [CanBeNull]
    string DisplayString
    {
        // DispId 0 makes this the default member for COM dual clients.
        [Description("The display string for the current object.")]
        get;
    }

    /// <summary>
    /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
    /// </summary>

    [NotNull]
    string StandardName
    {
        // This name is empty whenever the current combination of settings matches no standard
        // name.
        [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        get;
        // The setter accepts null, but the getter is declared never to return null. An empty
        // string means there is no standard name.
        [param: CanBeNull]
        set;
    }

    /// <summary>
    /// Determines whether the client accepts any server certificate, even if a certificate validation error occurs.
    /// </summary>
    bool AcceptAnyCertificate
    {
        // This is the broadest acceptance setting defined on this policy.
        [Description("Determines whether the client accepts any server certificate, even if a certificate validation error occurs.")]
        get;
        // When this is true, validation errors are ignored for every server. This takes in the
        // trusted URL list and any user prompt, so neither of those is consulted.
        set;
    }

    /// <summary>
    /// Determines whether the interactive user can be prompted to and accept a server certificate that has failed other validation checks.
    /// </summary>
    bool AllowUserAcceptCertificate
    {
        // This is separate from AcceptAnyCertificate, which accepts certificates without asking
        // anyone.
        [Description("Determines whether the interactive user can be prompted to and accept a server certificate that has failed other validation checks.")]
        get;
        // This applies only to certificates that failed the other checks, and it assumes an
        // interactive user is present to answer the prompt.
        set;
    }

    /// <summary>
    /// An array of endpoint URLs that are always trusted, without regard for the certificate provided.
    /// </summary>

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    StringSet TrustedEndpointUrlStrings
    {
        // URLs are held as strings in a StringSet. Adding the same URL twice therefore keeps a
        // single entry.
        [Description("An array of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        get;
        // Assigning null is declared to throw ArgumentNullException. Replacing the set discards
        // every URL added earlier through TrustEndpointUrlString.
        set;
    }

    /// <summary>
    /// Removes a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.
    /// </summary>

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings",
        MessageId = "0#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "string")]
    [Description("Removes a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
    void DistrustEndpointUrlString([CanBeNull] string endpointUrlString);

    /// <summary>
    /// Determines whether a given endpoint URL is always trusted, without regard for the certificate provided.
    /// </summary>

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings",
        MessageId = "0#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "string")]
    [Description("Determines whether a given endpoint URL is always trusted, without regard for the certificate provided.")]
    bool IsEndpointUrlStringTrusted([CanBeNull] string endpointUrlString);

    /// <summary>
    /// Adds a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.
    /// </summary>

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings",
        MessageId = "0#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "string")]
    [Description("Adds a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
    void TrustEndpointUrlString([CanBeNull] string endpointUrlString);
}

#endregion

}
