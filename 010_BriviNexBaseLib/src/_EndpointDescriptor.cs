using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains data defining an endpoint.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An endpoint is a pair of address and transport; see the
    /// <see cref="ResourceDescriptor"/> documentation for more information about these terms.
    /// Transport is specified in the <see cref="ResourceDescriptor.Scheme"/> property of the <see cref="ResourceDescriptor"/>.
    /// Address is specified in the remainder of the properties of the descriptor.
    /// </para>
    /// <note type="caution">
    /// An endpoint specifies a starting point for communication. This starting point does not need to be
    /// the ultimate target for the communication. For example, if a particular server supports an assembly
    /// within the process space, then OPC DA XML DA endpoint describes not the assembly,
    /// but the server itself. Typically, the server is then responsible for returning an <i>actual</i>, or
    /// <i>effective</i> target for the communication (such as an assembly).
    /// </note>
    /// </remarks>
    [Description("Contains data defining an endpoint.")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [ContractClass(typeof(_EndpointDescriptorContract))]
    [InterfaceKind(ComInterfaceKind.DualAsReflection)]
    [MembersFrom(typeof(_ResourceDescriptor))]
    [ComVisible(true)]
    [Guid("918A5091-6735-41E0-985B-9C8114B50BFF")]
    public interface _EndpointDescriptor // extends _ResourceDescriptor
    {
        /// <include file='Implementation.xmldoc' path='/root/Comments[@guid="56B06467529E459C82E162E83E48A67D"]/*[self::summary or self::returns]' />
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
        Type GetType();

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="DisplayString"]/*' />
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Authority"]/*' />
        [CanBeNull]
        string Authority { [Description("An authority part of the resource URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="PathAndQuery"]/*' />
        [CanBeNull]
        string PathAndQuery { [Description("Gets the concatenated Path and Query properties.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="SchemeAndAuthority"]/*' />
        [CanBeNull]
        string SchemeAndAuthority { [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="UserInfo"]/*' />
        [CanBeNull]
        string UserInfo { [Description("Gets the UserName and Password properties separated by a colon (:).")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="UrlString"]/*' />
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string UrlString { [Description("A URL string of the resource.")] get; [CanBeNull] set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Fragment"]/*' />
        [CanBeNull]
        string Fragment { [Description("The fragment portion of the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Host"]/*' />
        [CanBeNull]
        string Host { [Description("The Domain Name System (DNS) host name or IP address of a server.")] get; set; } // Host

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="IsNull"]/*' />
        bool IsNull { [Description("Determines whether the resource descriptor is null.")] get; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Password"]/*' />
        [CanBeNull]
        string Password { [Description("The password associated with the user that accesses the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Path"]/*' />
        [CanBeNull]
        string Path { [Description("The path to the resource referenced by the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Port"]/*' />
        int Port { [Description("The port number of the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Prefix"]/*' />
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        string Prefix { [Description("A scheme name followed by a colon.")] get; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Query"]/*' />
        [CanBeNull]
        string Query { [Description("The query information included in the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="Scheme"]/*' />
        [CanBeNull]
        string Scheme { [Description("The scheme name of the URI.")] get; set; }

        /// <include file='Implementation.xmldoc' path='/root/MemberGroup[@guid="25795CC58F55BBD86FE9A334D8427E96"]/member[@name="UserName"]/*' />
        [CanBeNull]
        string UserName { [Description("The user name associated with the user that accesses the URI.")] get; set; }

        /// <summary>
        /// Gets or sets the network security.
        /// </summary>
        /// <value>
        /// Defines security settings used when connecting to the endpoint; see <see cref="NetworkSecurity"/> class.
        /// </value>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        NetworkSecurity NetworkSecurity { [Description("Security settings used when connecting to the endpoint.")] get; set; }
    } // EndpointDescriptor
} // BriviNex.BaseLib
