using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

[assembly: AssemblyVersion("5.35.1173.1")]

namespace BriviNex.BaseLib
{
    #region Class ResourceDescriptor

    // Describes a resource by its URL string; UrlString and the part fields (scheme, user,
    // password, host, port, path, query, fragment) mirror each other. Setting a part rebuilds
    // UrlString through UpdateUrlString, and UpdateUriFromUrlString refills the part fields from
    // UrlString.
    [Serializable]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_ResourceDescriptor))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("72FE6C7A-D30C-4F39-88FF-C8779DF4B966")]
    [Description("Contains data defining a resource (mainly, its URL string).")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [TypeConverter(typeof(ResourceDescriptorConverter))]
    [CLSCompliant(true)]
    [Annotations.Designable]
    [BriviNex.BaseLib.Testing.Instances("BriviNex.BaseLibFactory.ResourceDescriptorInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Instances(typeof(BriviNex.BaseLib.ResourceDescriptor))]
    public partial class ResourceDescriptor :
        _ResourceDescriptor,
        INotifyPropertyChanged,
        ISerializable
    {
        #region Public Constants

        /// <summary>
        /// Default value for the property <see cref="AsString"/> (<c>String.Empty</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.AsString"/>
        public const string DefaultAsString = "";

        /// <summary>
        /// Default value for the property <see cref="Authority"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Authority"/>
        public const string DefaultAuthority = null;

        /// <summary>
        /// Default value for the property <see cref="Fragment"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Fragment"/>
        public const string DefaultFragment = null;

        /// <summary>
        /// Default value for the property <see cref="Host"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Host"/>
        public const string DefaultHost = null;

        /// <summary>
        /// Default value for the property <see cref="IsNull"/> (<c>true</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.IsNull"/>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// Default value for the property <see cref="Password"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Password"/>
        public const string DefaultPassword = null;

        /// <summary>
        /// Default value for the property <see cref="Path"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Path"/>
        public const string DefaultPath = null;

        /// <summary>
        /// Default value for the property <see cref="Port"/> (<c>-1</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Port"/>
        public const int DefaultPort = -1;

        /// <summary>
        /// Default value for the property <see cref="Query"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Query"/>
        public const string DefaultQuery = null;

        /// <summary>
        /// Default value for the property <see cref="Scheme"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Scheme"/>
        public const string DefaultScheme = null;

        /// <summary>
        /// Default value for the property <see cref="Uri"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.Uri"/>
        public const System.Uri DefaultUri = null;

        /// <summary>
        /// Default value for the property <see cref="UrlString"/> (<c>String.Empty</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.UrlString"/>
        public const string DefaultUrlString = "";

        /// <summary>
        /// Default value for the property <see cref="UserName"/> (<c>null</c>).
        /// </summary>
        /// <seealso cref="ResourceDescriptor.UserName"/>
        public const string DefaultUserName = null;

        /// <summary>
        /// <c>void</c> scheme name.
        /// </summary>
        public const string VoidScheme = "void";

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing delegate for the <see cref="PropertyChanged"/> event.
        /// </summary>
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler lm;

        /// <summary>
        /// Internal field for the <see cref="Fragment"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fragment;

        /// <summary>
        /// Internal field for the <see cref="Host"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _host;

        /// <summary>
        /// Internal field for the <see cref="Password"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password;

        /// <summary>
        /// Internal field for the <see cref="Path"/> property;
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _path;

        /// <summary>
        /// Internal field for the <see cref="Port"/> property;
        /// </summary>
        private int _port;

        /// <summary>
        /// Internal field for the <see cref="Query"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _query;

        /// <summary>
        /// Internal field for the <see cref="Scheme"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _scheme;

        /// <summary>
        /// Internal field for the <see cref="Uri"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Uri _uri;

        /// <summary>
        /// Internal field for the <see cref="UrlString"/> property;
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _urlString;

        /// <summary>
        /// Internal field for the <see cref="UserName"/> property;
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _userName;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor"/> class that is empty.
        /// </summary>
        public ResourceDescriptor()
            : this(DefaultAsString)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor"/> class with the specified compound name of
        /// the resource.
        /// </summary>
        /// <param name="descriptorString">The compound name of the resource.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
        public ResourceDescriptor([NotNull] string descriptorString)
        {
            #region Require

            // Null is rejected here; the Uri overload passes "" for a null Uri instead, so it
            // never trips this check.
            ContractUtils.RequiresNotNull(descriptorString, nameof(descriptorString));

            #endregion

            _port = DefaultPort;
            UrlString = descriptorString;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor"/> class with the same composite host name
        /// and file name as the specified <see cref="System.Uri"/> object.
        /// </summary>
        /// <param name="uri">The resource name.</param>
        public ResourceDescriptor([CanBeNull] System.Uri uri)
            : this((uri == null) ? "" : uri.AbsoluteUri)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor"/> class from another instance of
        /// <see cref="BriviNex.BaseLib.ResourceDescriptor"/>.
        /// </summary>
        /// <param name="resourceDescriptor">Another instance from which to copy the parameters.</param>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ResourceDescriptor([NotNull] ResourceDescriptor resourceDescriptor)
            : this(resourceDescriptor.UrlString)
        {
            #region Require

            // This check runs only after the chained constructor has already read
            // resourceDescriptor.UrlString.
            ContractUtils.RequiresNotNull(resourceDescriptor, nameof(resourceDescriptor));

            #endregion
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: read the delegate, combine it, and publish with
                // CompareExchange; if another thread changed lm meanwhile, retry from the value it
                // returned.
                System.ComponentModel.PropertyChangedEventHandler initial = lm;
                for (; ; )
                {
                    System.ComponentModel.PropertyChangedEventHandler current = initial; // Other threads might be setting the same to 'current + value'
                    System.ComponentModel.PropertyChangedEventHandler desired = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(current, value);
                    initial = System.Threading.Interlocked.CompareExchange(ref lm, desired, current);
                    // Success only when lm still held the snapshot the combined delegate was built
                    // from; otherwise a concurrent subscription would be lost.
                    if (System.Object.ReferenceEquals(initial, current))
                        break;
                }
            }

            remove
            {
                // Same compare-and-swap loop as add, so a concurrent add or remove is never
                // overwritten.
                System.ComponentModel.PropertyChangedEventHandler initial = lm;
                for (; ; )
                {
                    System.ComponentModel.PropertyChangedEventHandler current = initial; // Other threads might be setting the same to 'current - value'
                    System.ComponentModel.PropertyChangedEventHandler desired = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(current, value);
                    initial = System.Threading.Interlocked.CompareExchange(ref lm, desired, current);
                    // Retry until the removal was applied to the current delegate list rather than
                    // a stale one.
                    if (System.Object.ReferenceEquals(initial, current))
                        break;
                }
            }
        }
        #endregion

        #region Protected Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected ResourceDescriptor([NotNull] SerializationInfo info, StreamingContext context) : this()
        {
            #region Require

            // Only the single "UrlString" entry written by GetObjectData carries state, so the
            // part fields come from that string.
            ContractUtils.RequiresNotNull(info, nameof(info));

            #endregion

            UrlString = info.GetString("UrlString") ?? "";
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets the <c>null</c> value of the resource descriptor.
        /// </summary>
        /// <seealso cref="ResourceDescriptor.IsNull"/>
        [NotNull]
        public static ResourceDescriptor Null
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<ResourceDescriptor>();
                return new ResourceDescriptor();
            }
        }

        #endregion

        #region Public Static Operators

        /// <summary>
        /// The equality operator (==).
        /// </summary>
        /// <param name="resourceDescriptor1">The first resource descriptor to compare.</param>
        /// <param name="resourceDescriptor2">The second resource descriptor to compare.</param>
        /// <returns>True if both <paramref name="resourceDescriptor1"/> and <paramref name="resourceDescriptor2"/>
        /// are <c>null</c> or if parameters are equal; false otherwise.</returns>
        public static bool operator ==([CanBeNull] ResourceDescriptor resourceDescriptor1, [CanBeNull] ResourceDescriptor resourceDescriptor2)
        {
            // Same reference covers both arguments being null, so the null checks below only face
            // exactly one null.
            if (object.ReferenceEquals(resourceDescriptor1, resourceDescriptor2))
            {
                return true;
            }
            else if (object.ReferenceEquals(resourceDescriptor1, null) || object.ReferenceEquals(resourceDescriptor2, null))
            {
                // Exactly one side is null here, so they cannot be equal.
                return false;
            }
            else
            {
                // For objects, it is not neccessary to consider other objects that evaluate
                // to be equal, because we can immediately define the result as false.
                return resourceDescriptor1.Equals(resourceDescriptor2);
            }
        }

        /// <summary>
        /// The inequality operator (!=).
        /// </summary>
        /// <param name="resourceDescriptor1">The first resource descriptor to compare.</param>
        /// <param name="resourceDescriptor2">The second resource descriptor to compare.</param>
        /// <returns>True if parameters are not equal (e.g. one of them is <c>null</c> while the other is not);
        /// false if they are equal.</returns>
        public static bool operator !=([CanBeNull] ResourceDescriptor resourceDescriptor1, [CanBeNull] ResourceDescriptor resourceDescriptor2)
        {
            // Defined through == so both operators stay consistent, including the null cases.
            return !(resourceDescriptor1 == resourceDescriptor2);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ResourceDescriptor"/> class from
        /// a string that holds its internal representation.
        /// </summary>
        /// <param name="descriptorString">A complete URI string. <c>Null</c> is considered an empty string.</param>
        /// <returns>
        /// Resource descriptor that corresponds to the URI string.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [NotNull]
        public static implicit operator ResourceDescriptor([CanBeNull] string descriptorString)
        {
            ContractUtils.EnsuresNotNullResult<ResourceDescriptor>();
            return FromString(descriptorString);
        }

        /// <summary>
        /// Creates a new instance of <see cref="ResourceDescriptor"/> class from an instance of
        /// <see cref="System.Uri"/> class.
        /// </summary>
        /// <param name="uri">The URI instance to convert.</param>
        /// <returns>
        /// Resource descriptor that corresponds to the URI instance.
        /// </returns>
        [NotNull]
        public static implicit operator ResourceDescriptor([CanBeNull] System.Uri uri)
        {
            ContractUtils.EnsuresNotNullResult<ResourceDescriptor>();
            return FromUri(uri);
        }
        #endregion

        #region Public Static Methods

        /// <summary>
        /// Returns a new <see cref="ResourceDescriptor"/> instance that corresponds
        /// to the specified descriptor string.
        /// </summary>
        /// <param name="descriptorString">A complete URI string. <c>Null</c> is considered an empty string.</param>
        /// <returns>
        /// Resource descriptor that corresponds to the URI string.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        public static ResourceDescriptor FromString([CanBeNull] string descriptorString)
        {
            ContractUtils.EnsuresNotNullResult<ResourceDescriptor>();
            return new ResourceDescriptor(descriptorString ?? "");
        }

        /// <summary>
        /// Returns a new <c>ResourceDescriptor</c> instance that corresponds
        /// to the specified URI.
        /// </summary>
        /// <param name="uri">A <see cref="System.Uri"/> instance to convert.</param>
        /// <returns>
        /// Resource descriptor that corresponds to the URI.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static ResourceDescriptor FromUri([CanBeNull] System.Uri uri)
        {
            ContractUtils.EnsuresNotNullResult<ResourceDescriptor>();
            return new ResourceDescriptor(uri);
        }

        [CanBeNull]
        private static string GetSchemeAndAuthority([CanBeNull] string scheme, [CanBeNull] string authority)
        {
            if (scheme == null && authority == null)
                return null;

            // The "//" marker is added only for a non-empty authority, so a scheme alone renders
            // as "scheme:".
            string schemeAndAuthority =
                (String.IsNullOrEmpty(scheme) ? "" : scheme + ":") +
                (String.IsNullOrEmpty(authority) ? "" : "//" + authority);
            return schemeAndAuthority;
        }

        private static bool UriStringContainsScheme([NotNull] string uriString)
        {
            #region Require

            ContractUtils.RequiresNotNull(uriString, nameof(uriString));

            #endregion

            // A scheme is a letter followed by letters, digits, '+', '-' or '.', ended by a colon.
            int colonIndex = uriString.IndexOf(':');
            if (colonIndex <= 0 || !Char.IsLetter(uriString[0]))
                return false;
            for (int i = 1; i < colonIndex; i++)
            {
                char c = uriString[i];
                if (!Char.IsLetterOrDigit(c) && c != '+' && c != '-' && c != '.')
                    return false;
            }
            return true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the authority part of the resource URI.
        /// </summary>
        /// <exception cref="T:System.UriFormatException">The set value is not a valid URI authority.</exception>
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Category("Derived")]
        [Description("An authority part of the resource URI.")]
        [DefaultValue(null)]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Authority
        {
            get
            {
                // Port -1 means no port, so null is returned only when no authority part is set at
                // all.
                if (Host == null && UserName == null && Password == null && Port == -1)
                    return null;

                StringBuilder sb = new StringBuilder();

                // A password is written only after a non-empty user name; a password with no user
                // name is left out of the authority.
                if (!string.IsNullOrEmpty(UserName))
                {
                    sb.Append(UserName);
                    if (!string.IsNullOrEmpty(Password))
                    {
                        sb.Append(":");
                        sb.Append(Password);
                    }
                    sb.Append("@");
                }

                // A user name with no host still renders, e.g. "u@".
                sb.Append(Host ?? "");

                // For example, user "u", password "p", host "h" and port 8080 give "u:p@h:8080".
                if (Port != -1)
                {
                    sb.Append(":");
                    sb.Append(Port);
                }

                return sb.ToString();
            }
            set
            {
                // Null clears all four authority parts, which makes the getter return null again.
                if (value == null)
                {
                    Host = null;
                    UserName = null;
                    Password = null;
                    Port = -1;
                    return;
                }

                // In the "userName:password@host:port" parsing, use the last at sign ('@') as the terminator of the userName:password.
                int atSignIndex = value.LastIndexOf('@');
                // The user info is split off before the port is searched, so a colon inside a
                // password cannot be taken as the port separator. For example, "a@b@h" gives user
                // info "a@b" and host "h".
                if (atSignIndex >= 0)
                {
                    UserInfo = value.Left(atSignIndex);
                    value = value.Mid(atSignIndex + 1);
                }
                else
                {
                    UserInfo = null;
                }

                // In the "host:port" parsing, use the first colon (':') as the terminator of the host, as specified by RFC 3986 section 3;
                // colons might be used in the userName as well, but not in the host, so the first one is the correct one.
                int colonIndex = value.IndexOf(':');
                if (colonIndex >= 0)
                {
                    // The text after the colon goes to PortString, which takes the string form of
                    // the port.
                    PortString = value.Mid(colonIndex + 1);
                    value = value.Left(colonIndex);
                }
                else
                {
                    Port = -1;
                }

                // Each part setter above rebuilds UrlString on its own, so one Authority
                // assignment can rebuild it several times.
                Host = value;
            }
        }

        /// <summary>
        /// Gets or sets the concatenated path and query portions of the resource URI.
        /// </summary>
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [Category("Derived")]
        [Description("Gets the concatenated Path and Query properties.")]
        [DefaultValue(null)]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PathAndQuery
        {
            get
            {
                string path = Path;
                string query = Query;

                // Null only when both parts are null; an empty path with a query still returns the
                // query.
                if (path == null && query == null)
                    return null;

                return (path ?? "") + (query ?? "");
            }
            set
            {
                if (value == null)
                {
                    Path = null;
                    Query = null;
                    return;
                }

                // The query keeps its leading '?'. For example, "/a?b=1" gives Path "/a" and Query
                // "?b=1".
                int questionMarkIndex = value.IndexOf('?');
                if (questionMarkIndex == -1)
                {
                    // With no '?', any earlier query is cleared rather than kept.
                    Path = value;
                    Query = null;
                    return;
                }

                Path = value.Left(questionMarkIndex);
                Query = value.Mid(questionMarkIndex);
            }
        }

        /// <summary>
        /// Gets or sets the scheme and authority portions of the resource URI, with anything needed.
        /// </summary>
        /// <exception cref="T:System.UriFormatException">The set value is not a valid URI authority.</exception>
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Category("Derived")]
        [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SchemeAndAuthority
        {
            get
            {
                return GetSchemeAndAuthority(Scheme, Authority);
            }
            set
            {
                if (value == null)
                {
                    Scheme = null;
                    Authority = null;
                    return;
                }

                int colonIndex = value.IndexOf(':');
                if (colonIndex == -1)
                {
                    // With no colon, the whole value is taken as authority and the scheme is
                    // cleared.
                    Scheme = null;
                    Authority = value;
                    return;
                }

                Scheme = value.Left(colonIndex);
                string authority = value.Mid(colonIndex + 1);
                Authority = authority.StartsWith("//", StringComparison.Ordinal) ? authority.Mid(2) : authority;
            }
        }

        /// <summary>
        /// Gets or sets the UserName and Password properties separated by a colon (:).
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [Category("Derived")]
        [Description("Gets the UserName and Password properties separated by a colon (:).")]
        [DefaultValue(null)]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UserInfo
        {
            get
            {
                string userName = UserName;
                string password = Password;

                // Null only when both parts are null. An empty password is dropped, so "u" with
                // password "" reads back as "u".
                if (userName == null && password == null)
                    return null;

                return (userName ?? "") + (string.IsNullOrEmpty(password) ? "" : ":" + password);
            }
            set
            {
                if (value == null)
                {
                    UserName = null;
                    Password = null;
                    return;
                }

                // The first colon splits the value, so a password may itself contain colons. For
                // example, "u:p:q" gives user "u" and password "p:q".
                int colonIndex = value.IndexOf(':');
                if (colonIndex == -1)
                {
                    UserName = value;
                    Password = null;
                    return;
                }

                UserName = value.Left(colonIndex);
                Password = value.Mid(colonIndex + 1);
            }
        }

        /// <summary>
        /// Gets or sets a URL string of the resource.
        /// </summary>
        /// <value>URL string.
        /// If value to set is <c>null</c>, throws <see cref="ArgumentNullException"/>.</value>
        /// <exception cref="System.ArgumentNullException">If value to set is <c>null</c>.</exception>
        /// <seealso cref="ResourceDescriptor.DefaultUrlString"/>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultUrlString)]
        [Description("A URL string of the resource.")]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public string UrlString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _urlString ?? "";
            }
            set
            {
                #region Require

                ContractUtils.RequiresNotNull(value, nameof(value));

                #endregion

                if (value == _urlString)
                    return;
                _urlString = value;
                OnPropertyChanged(nameof(UrlString));
                // The parts are refilled from the new string; while that happens, the part changes
                // made by listeners do not rebuild the string.
                if (UpdatingUri > 0)
                    return;
                BeginUpdatingUri();
                BeginUpdatingUrlString();
                try
                {
                    UpdateUriFromUrlString();
                }
                finally
                {
                    EndUpdatingUrlString();
                    EndUpdatingUri();
                }
            }
        }

        /// <summary>
        /// Gets or sets the fragment portion of the URI.
        /// </summary>
        /// <value>Fragment string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultFragment"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultFragment)]
        [Description("The fragment portion of the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Fragment
        {
            get
            {
                return _fragment;
            }
            set
            {
                // Unchanged values return early, which skips a needless UrlString rebuild; the
                // same pattern is used by every part setter.
                if (value == _fragment)
                    return;
                _fragment = value;
                UpdateUrlString();
            }
        }

        /// <summary>
        /// Gets or sets the Domain Name System (DNS) host name or IP address of a server.
        /// </summary>
        /// <value>Host string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultHost"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultHost)]
        [Description("The Domain Name System (DNS) host name or IP address of a server.")]
        [Category("URI Builder")]
        [Editor("BriviNex.BaseLib.Design.ComputerNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Host
        {
            get
            {
                return _host;
            }
            set
            {
                if (value == _host)
                    return;
                _host = value;
                UpdateUrlString();
            }
        }

        /// <summary>
        /// Gets whether the resource descriptor is <c>null</c>.
        /// </summary>
        /// <value><c>True</c> if the resource descriptor is null; <c>false</c> otherwise.</value>
        /// <seealso cref="ResourceDescriptor.DefaultIsNull"/>
        [Description("Determines whether the resource descriptor is null.")]
        [DefaultValue(DefaultIsNull)]
        [Category("Classification")]
        public bool IsNull
        {
            get
            {
                // Null-ness is defined only by an empty UrlString, not by the part fields.
                return UrlString.IsEmpty();
            }
        }

        /// <summary>
        /// Gets or sets the password associated with the user that accesses the URI.
        /// </summary>
        /// <value>Password string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultPassword"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultPassword)]
        [Description("The password associated with the user that accesses the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (value == _password)
                    return;
                _password = value;
                UpdateUrlString();
                _password = value;
            }
        }

        /// <summary>
        /// Gets or sets the path to the resource referenced by the URI.
        /// </summary>
        /// <value>Path string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultPath"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultPath)]
        [Description("The path to the resource referenced by the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                if (value == _path)
                    return;
                _path = value;
                UpdateUrlString();
            }
        }

        /// <summary>
        /// Gets or sets the port number of the URI.
        /// </summary>
        /// <value>The value of the port number.</value>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if 
        /// set to a value less than 0 or greater than 65,535.</exception>
        /// <seealso cref="ResourceDescriptor.DefaultPort"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [InvalidValue(-2, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(65536, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(65535)]
        [ValidValue(-1)]
        [DefaultValue(DefaultPort)]
        [Description("The port number of the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                if (value == _port)
                    return;
                _port = value;
                UpdateUrlString();
            }
        }

        /// <summary>
        /// Gets the scheme name followed by a colon.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue("")]
        [Description("A scheme name followed by a colon.")]
        [Category("Derived")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Prefix
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return String.IsNullOrEmpty(Scheme) ? "" : Scheme + ":";
            }
        }

        /// <summary>
        /// Gets or sets the query information included in the URI.
        /// </summary>
        /// <value>Query string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultQuery"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultQuery)]
        [Description("The query information included in the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Query
        {
            get
            {
                return _query;
            }
            set
            {
                if (value == _query)
                    return;
                _query = value;
                UpdateUrlString();
            }
        }

        /// <summary>
        /// Gets or sets the scheme name of the URI.
        /// </summary>
        /// <value>Scheme string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultScheme"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValue("http")]
        [ValidValue("")]
        [ValidValue("FTP")]
        [ValidValue("unknown")]
        [ValidValue("void")]
        [ValidValue("xx11++..--")]
        [InvalidValue(" ", typeof(ArgumentException))]
        [InvalidValue(" http", typeof(ArgumentException))]
        [InvalidValue("!http", typeof(ArgumentException))]
        [InvalidValue("+http", typeof(ArgumentException))]
        [InvalidValue("-http", typeof(ArgumentException))]
        [InvalidValue(".http", typeof(ArgumentException))]
        [InvalidValue("/http", typeof(ArgumentException))]
        [InvalidValue("1http", typeof(ArgumentException))]
        [InvalidValue(";http", typeof(ArgumentException))]
        [InvalidValue("@http", typeof(ArgumentException))]
        [InvalidValue("http!ftp", typeof(ArgumentException))]
        [InvalidValue("http&ftp", typeof(ArgumentException))]
        [InvalidValue("http/ftp", typeof(ArgumentException))]
        [InvalidValue("http;ftp", typeof(ArgumentException))]
        [InvalidValue("http@ftp", typeof(ArgumentException))]
        [DefaultValue(DefaultScheme)]
        [Description("The scheme name of the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Scheme
        {
            get
            {
                return _scheme;
            }
            set
            {
                if (value == _scheme)
                    return;
                _scheme = value;
                UpdateUrlString();
            }
        }
        /// <summary>
        /// Gets or sets the <see cref="System.Uri"/> instance for this resource descriptor.
        /// </summary>
        /// <value>URI instance.</value>
        /// <seealso cref="ResourceDescriptor.DefaultUri"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Category("URI Builder")]
        [Description("Gets or sets the Uri instance for this resource descriptor.")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public System.Uri Uri
        {
            get
            {
                return _uri;
            }
            set
            {
                // Same as the Uri constructor: a null Uri gives the empty descriptor string.
                UrlString = (value == null) ? "" : value.AbsoluteUri;
            }
        }

        /// <summary>
        /// Gets or sets the user name associated with the user that accesses the URI.
        /// </summary>
        /// <value>User name string.</value>
        /// <seealso cref="ResourceDescriptor.DefaultUserName"/>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [DefaultValue(DefaultUserName)]
        [Description("The user name associated with the user that accesses the URI.")]
        [Category("URI Builder")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (value == _userName)
                    return;
                _userName = value;
                UpdateUrlString();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> instance is equal
        /// to this instance. Note that the comparison in case-sensitive.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>
        /// Boolean value that indicates whether the specified <see cref="Object"/> instance is equal
        /// to this instance.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any non-ResourceDescriptor object, including null, is unequal.
            ResourceDescriptor otherResourceDescriptor = obj as BriviNex.BaseLib.ResourceDescriptor;
            if (otherResourceDescriptor == null)
                return false;

            return this.Equals(otherResourceDescriptor);
        }

        /// <summary>
        /// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures
        /// like a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash depends on UrlString alone, so Equals must treat descriptors with equal
            // UrlString as equal to keep hashing consistent.
            return UrlString.GetHashCode();
        }

        /// <summary>
        /// Returns the URL string that represents the current object.
        /// </summary>
        /// <returns>URL string that represents the current object.</returns>
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return UrlString;
        }
        #endregion

        #region S: ISerializable Members

        /// <summary>
        /// Populates the supplied serialization info with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecurityCritical]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Only the URL string is stored; the part fields are [NonSerialized]-free but derive
            // from it, so they are not written separately.
            info.AddValue("UrlString", UrlString);
        }
        #endregion
    }
    #endregion
}
