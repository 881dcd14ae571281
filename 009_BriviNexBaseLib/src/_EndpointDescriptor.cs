using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains data defining an endpoint.
    /// </summary>
    [Description("Contains data defining an endpoint.")]
    [Guid("918A5091-6735-41E0-985B-9C8114B50BFF")]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [MembersFrom(typeof(_ResourceDescriptor))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ComVisible(true)]
    public interface _EndpointDescriptor
    {
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        /// <summary>Returns a hash code for the current object.</summary>
        /// <returns>A hash code for the current object.</returns>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>Returns a string that represents the current object.</summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();

        /// <summary>Gets the Type of the current instance.</summary>
        /// <returns>The type of the current instance.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        /// <summary>A URL string of the resource.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string UrlString
        {
            // This is a dual COM interface, so declaration order defines the vtable. Members must
            // not be reordered or inserted mid-list.
            [Description("A URL string of the resource.")]
            get;
            // Accepts null although the getter is marked never null, so a null assignment must
            // still read back as a non-null string.
            [CanBeNull]
            set;
        }

        /// <summary>The display string for the current object.</summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // Dispatch id zero makes this the default value that late-bound clients read when they
            // use the object as a plain value.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// The scheme name of the URI.
        /// </summary>
        [CanBeNull]
        string Scheme
        {
            // Scheme is one part of Prefix and SchemeAndAuthority.
            [Description("The scheme name of the URI.")]
            get;
            set;
        }

        /// <summary>
        /// The Domain Name System (DNS) host name or IP address of a server.
        /// </summary>
        [CanBeNull]
        string Host
        {
            [Description("The Domain Name System (DNS) host name or IP address of a server.")]
            get;
            set;
        }

        /// <summary>
        /// The fragment portion of the URI.
        /// </summary>
        [CanBeNull]
        string Fragment
        {
            [Description("The fragment portion of the URI.")]
            get;
            set;
        }

        /// <summary>
        /// The password associated with the user that accesses the URI.
        /// </summary>
        [CanBeNull]
        string Password
        {
            // Readable and writable as plain text through COM, and also part of UserInfo.
            [Description("The password associated with the user that accesses the URI.")]
            get;
            set;
        }

        /// <summary>
        /// The path to the resource referenced by the URI.
        /// </summary>
        [CanBeNull]
        string Path
        {
            [Description("The path to the resource referenced by the URI.")]
            get;
            set;
        }

        /// <summary>
        /// The port number of the URI.
        /// </summary>
        int Port
        {
            [Description("The port number of the URI.")]
            get;
            set;
        }

        /// <summary>
        /// A scheme name followed by a colon.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        string Prefix
        {
            // Read-only and never null; for scheme "http" it reads "http:".
            [Description("A scheme name followed by a colon.")]
            get;
        }

        /// <summary>
        /// The query information included in the URI.
        /// </summary>
        [CanBeNull]
        string Query
        {
            [Description("The query information included in the URI.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the resource descriptor is null.
        /// </summary>
        bool IsNull
        {
            // A COM client can only read this through a non-null reference, so emptiness is
            // reported as a value, not as a null reference.
            [Description("Determines whether the resource descriptor is null.")]
            get;
        }

        /// <summary>
        /// An authority part of the resource URI.
        /// </summary>
        [CanBeNull]
        string Authority
        {
            [Description("An authority part of the resource URI.")]
            get;
            set;
        }

        /// <summary>
        /// Gets the concatenated Path and Query properties.
        /// </summary>
        [CanBeNull]
        string PathAndQuery
        {
            // A combination of Path and Query that is writable like its parts.
            [Description("Gets the concatenated Path and Query properties.")]
            get;
            set;
        }

        /// <summary>
        /// Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.
        /// </summary>
        [CanBeNull]
        string SchemeAndAuthority
        {
            [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")]
            get;
            set;
        }

        /// <summary>
        /// Gets the UserName and Password properties separated by a colon (:).
        /// </summary>
        [CanBeNull]
        string UserInfo
        {
            // For UserName "u" and Password "p" this reads "u:p", so the password can also be
            // reached here.
            [Description("Gets the UserName and Password properties separated by a colon (:).")]
            get;
            set;
        }

        /// <summary>
        /// The user name associated with the user that accesses the URI.
        /// </summary>
        [CanBeNull]
        string UserName
        {
            // UserName is one part of UserInfo.
            [Description("The user name associated with the user that accesses the URI.")]
            get;
            set;
        }

        /// <summary>
        /// Security settings used when connecting to the endpoint.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        NetworkSecurity NetworkSecurity
        {
            // Never null; assigning null is declared to raise ArgumentNullException.
            [Description("Security settings used when connecting to the endpoint.")]
            get;
            set;
        }
    }
}
