/*
 * Declares a COM-visible interface that describes how to reach an OPC-UA server: a URL string,
 * properties that expose its URI parts one by one, and the network security and user identity used
 * to connect. ContractClass names the class that holds the checked conditions for these members,
 * and MembersFrom links the member set to _EndpointDescriptor. GetType and DisplayString are
 * declared again with `new` so that COM clients can see them. DisplayString carries DispId 0,
 * which makes it the default member for late-bound callers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains data defining a connection to the OPC-UA Server (mainly, its URL string).
    /// </summary>
    [ComVisible(true), Guid("39E66E2C-2192-414C-86D8-41022342C186"), InterfaceKind(ComInterfaceKind.Pure)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAEndpointDescriptorContract))]
    [MembersFrom(typeof(_EndpointDescriptor))]
    [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
    public interface _UAEndpointDescriptor
    {
        #region _UA_EndpointDescriptorBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        #region UAEndpointDescriptor

        /// <summary>
        /// The URI part properties here and below are nullable strings. The descriptions say that a
        /// part which is absent from the URL has no value, rather than a placeholder.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        string Authority { [Description("An authority part of the resource URI.")] get; set; }

        /// <summary>
        /// According to their descriptions, PathAndQuery, SchemeAndAuthority and UserInfo combine
        /// the separate Path, Query, Scheme, Authority, UserName and Password properties. They
        /// still declare setters, so callers can assign a combined part directly.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        string PathAndQuery { [Description("Gets the concatenated Path and Query properties.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string SchemeAndAuthority { [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string UserInfo { [Description("Gets the UserName and Password properties separated by a colon (:).")] get; set; }

        /// <summary>
        /// The getter is annotated never to return null, but the setter accepts null. Callers can
        /// clear the URL without seeing a null afterwards. The CA1056 suppression keeps the URL as
        /// a plain string for COM clients instead of a Uri.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string UrlString { [Description("A URL string of the resource.")] get; [CanBeNull] set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Fragment { [Description("The fragment portion of the URI.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Host { [Description("The Domain Name System (DNS) host name or IP address of a server.")] get; set; }

        /// <summary>
        /// This is read-only. Its description defines it as whether the descriptor as a whole is
        /// null, which is separate from whether the reference is null.
        /// </summary>
        bool IsNull { [Description("Determines whether the resource descriptor is null.")] get; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Password { [Description("The password associated with the user that accesses the URI.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Path { [Description("The path to the resource referenced by the URI.")] get; set; }

        /// <summary>
        /// The port is a plain int with no nullability annotation, so the interface gives no
        /// "absent" value for it.
        /// </summary>
        int Port { [Description("The port number of the URI.")] get; set; }

        /// <summary>
        /// This is read-only and never null. Its description defines it as the scheme name followed
        /// by a colon.
        /// </summary>
        [NotNull]
        string Prefix { [Description("A scheme name followed by a colon.")] get; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Query { [Description("The query information included in the URI.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string Scheme { [Description("The scheme name of the URI.")] get; set; }

        [JetBrains.Annotations.CanBeNullAttribute]
        string UserName { [Description("The user name associated with the user that accesses the URI.")] get; set; }

        /// <summary>
        /// InvalidValue pairs null with ArgumentNullException, so null is declared an invalid value
        /// for this property. Together with NotNull, readers may rely on always getting a settings
        /// object.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        NetworkSecurity NetworkSecurity { [Description("Security settings used when connecting to the endpoint.")] get; set; }

        /// <summary>
        /// Null is declared invalid for this property in the same way as for NetworkSecurity. The
        /// first suppression only covers the spell check of the description text.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UserIdentity UserIdentity { [Description("Specifies user's identity, using one or more user token infos.")] get; set; }

        #endregion
    }
}
