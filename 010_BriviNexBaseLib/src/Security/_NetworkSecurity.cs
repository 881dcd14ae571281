using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Net;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.Security
{
    /// <summary>
    /// Security settings based on a network credential information.
    /// </summary>
    /// <unmanaged-prefix>BriviNex_BaseLib_Security</unmanaged-prefix>
    [ComVisible(true), Guid("D970048B-393C-41B5-A5D0-A187F5B03D25"),
    InterfaceKind(ComInterfaceKind.ClassInterfaceEmulationTarget)]
    [Description("Security settings based on a network credential information.")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_NetworkSecurityContract))]
    public interface _NetworkSecurity
    {
        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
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
            // DispId 0 makes this the default member for late-bound COM callers, so scripting
            // clients that print the object get this string.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_NetworkCredential")]
        bool CustomNetworkCredential
        {
            // Only when this is true is the identity in NetworkCredential used to impersonate the
            // client.
            [Description("Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.")]
            get;
            // Toggling this does not itself change the stored NetworkCredential value.
            set;
        }

        /// <summary>
        /// Determines whether the network security is (sufficiently) configured.
        /// </summary>
        bool IsConfigured
        {
            // This is read-only and derived from the other settings, so it has no setter.
            [Description("Determines whether the network security is (sufficiently) configured.")]
            get;
        }

        /// <summary>
        /// Determines whether this network security determines a current user.
        /// </summary>
        bool IsCurrentUser
        {
            // This is settable, so callers can mark the security as the current user without
            // supplying a credential.
            [Description("Determines whether this network security determines a current user.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether this network security is a null security.
        /// </summary>
        bool IsNull
        {
            // This is read-only; it reports state derived from the other settings.
            [Description("Determines whether this network security is a null security.")]
            get;
        }

        /// <summary>
        /// The identity of the security token.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        NetworkCredential2 NetworkCredential
        {
            // Per the NotNull annotation, this getter never returns null, even for a null
            // security.
            [Description("The identity of the security token.")]
            get;
            // Per the InvalidValue attribute, assigning null is rejected with
            // ArgumentNullException.
            set;
        }
    }
}
