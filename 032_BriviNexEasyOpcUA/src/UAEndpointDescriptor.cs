/*
 * Describes an OPC-UA server endpoint as a value built around a URL string plus a user identity,
 * layered on the shared EndpointDescriptor base. Strings, Uri objects, application elements and
 * other descriptors all funnel into the string constructor. The static factories and implicit
 * conversions map null input to an empty-string descriptor, so callers never get null back.
 * Equality, hashing and serialization combine the base state with UserIdentity, and designer
 * support uses Reset/ShouldSerialize pairs against default values. ToSdkEndpointDescription turns
 * the descriptor into the SDK's endpoint description with no message security.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA
{
    // The attributes wire the type into component-model designers (type converter, editor), binary
    // and data-contract serialization, and COM. ClassInterfaceType.None means COM clients see only
    // the members of the _UAEndpointDescriptor default interface. KnownType lets the data-contract
    // serializer accept UserIdentity values in the serialized graph.
    [Serializable, CLSCompliant(true), Designable, SecuritySafeCritical]
    [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
    [TypeConverter(typeof(UAEndpointDescriptorConverter))]
    [Editor("BriviNex.EasyOpc.UA.Design.UAEndpointDescriptorEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [ComDefaultInterface(typeof(_UAEndpointDescriptor)), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    [Guid("F4773A26-7A58-4349-8326-873629FC483F")]
    [KnownType(typeof(UserIdentity))]
    [Instances("BriviNex.EasyOpcUAFactory.UAEndpointDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAEndpointDescriptor))]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEndpointDescriptor : EndpointDescriptor, _UAEndpointDescriptor
    {
        // Every other public constructor chains here. The base constructor receives the string
        // before this body runs, and the body then rejects null through RequiresNotNull. Callers
        // that want null mapped to an empty descriptor should use FromString instead.
        [SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptor([NotNull] string descriptorString)
            : base(descriptorString)
        {
            ContractUtils.RequiresNotNull(descriptorString, nameof(descriptorString));
        }

        // Uses the element's DiscoveryUriString as the endpoint string; the body requires both the
        // element and that string to be non-null.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor([NotNull] IUAApplicationElement applicationElement)
            // ReSharper disable once JoinNullCheckWithUsage
            : this(applicationElement.DiscoveryUriString)
        {
            ContractUtils.RequiresNotNull(applicationElement, nameof(applicationElement));
            Contract.Requires<ArgumentException>(applicationElement.DiscoveryUriString != null);
        }

        public UAEndpointDescriptor([CanBeNull] Uri endpointUri)
            : this(endpointUri == null ? "" : endpointUri.AbsoluteUri)
        {
        }

        // Rebuilds the descriptor from the source's UrlString only. UserIdentity and
        // NetworkSecurity of the source are not passed to the chained constructor, so the copy
        // takes whatever values the string path gives a new instance.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor([NotNull] UAEndpointDescriptor endpointDescriptor)
            : this(endpointDescriptor.UrlString)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
        }

        // Deserialization constructor for the ISerializable pattern; it reads nothing itself and
        // leaves the info to the base constructor.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected UAEndpointDescriptor([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        // Expression-bodied, so each read builds a fresh empty-string descriptor; compare against
        // it with == or Equals, not by reference.
        [NotNull]
        // ReSharper disable once AssignNullToNotNullAttribute
        // ReSharper disable once NotResolvedInText
        public static UAEndpointDescriptor Null => FromString("");

        // Also rebuilt on every access: a new UserIdentity made read-only, used by
        // ResetUserIdentity and ShouldSerializeUserIdentity as the default value.
        [NotNull]
        private static UserIdentity DefaultUserIdentity => (UserIdentity)new UserIdentity().AsReadOnly();

        public static bool operator ==([CanBeNull] UAEndpointDescriptor endpointDescriptor1,
            [CanBeNull] UAEndpointDescriptor endpointDescriptor2)
        {
            // The same reference, including both sides being null, counts as equal before any
            // member is touched.
            if (ReferenceEquals(endpointDescriptor1, endpointDescriptor2))
                return true;

            // Exactly one null side is unequal. This check also keeps the Equals(object) override,
            // which tests other == null, from recursing.
            if (ReferenceEquals(endpointDescriptor1, null) || ReferenceEquals(endpointDescriptor2, null))
                return false;

            // Resolves to the protected typed Equals overload, which compares base state and
            // UserIdentity.
            return endpointDescriptor1.Equals(endpointDescriptor2);
        }

        public static bool operator !=([CanBeNull] UAEndpointDescriptor endpointDescriptor1,
            [CanBeNull] UAEndpointDescriptor endpointDescriptor2)
        {
            return !(endpointDescriptor1 == endpointDescriptor2);
        }

        // Lets a plain string be used wherever a descriptor is expected; null maps through
        // FromString to an empty-string descriptor rather than to null.
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        // ReSharper disable once NotResolvedInText
        public static implicit operator UAEndpointDescriptor([CanBeNull] string endpointDescriptorString)
        {
            return FromString(endpointDescriptorString);
        }

        // A null Uri maps to Null via FromUri, so this conversion never yields null either.
        [NotNull]
        public static implicit operator UAEndpointDescriptor([CanBeNull] Uri endpointUri)
        {
            return FromUri(endpointUri);
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public static UAEndpointDescriptor FromString([CanBeNull] string endpointDescriptorString)
        {
            // The null case exists because the string constructor rejects null. For example,
            // FromString(null) and FromString("") give equal descriptors.
            switch (endpointDescriptorString)
            {
                case null: 
                    return new UAEndpointDescriptor("");

                default:
                    return new UAEndpointDescriptor(endpointDescriptorString);
            }
        }

        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAEndpointDescriptor FromUri([CanBeNull] Uri endpointUri)
        {
            switch (endpointUri)
            {
                // Returns the Null property, a fresh empty-string descriptor, matching what the
                // Uri constructor does for null.
                case null:
                    // ReSharper disable once AssignNullToNotNullAttribute
                    return Null;

                default:
                    // ReSharper disable once AssignNullToNotNullAttribute
                    return new UAEndpointDescriptor(endpointUri);
            }
        }

        // Re-declared to change designer metadata: the property is hidden from property grids,
        // IntelliSense and designer serialization, while get and set go straight to the base.
        // ToSdkEndpointDescription does not read it.
        [Description("Security settings used when connecting to the endpoint. Ignored with OPC-UA.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(NetworkSecurity))]
        [ValidValues("BriviNex.BaseLibFactory.Security.NetworkSecurityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [CLSCompliant(false)]
        public new NetworkSecurity NetworkSecurity
        {
            get
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                return base.NetworkSecurity;
            }
            set { base.NetworkSecurity = value; }
        }

        // Re-declared with designer attributes while storage stays in the base. Content
        // serialization lets a designer persist the identity's own properties, and
        // RefreshProperties.All makes a property grid re-query everything after a change.
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [Description("Specifies user's identity, using one or more user token infos.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UserIdentity))]
        [ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.UserIdentityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        public new UserIdentity UserIdentity { get { return base.UserIdentity; } set { base.UserIdentity = value; } }

        // Hides the base Clone to return the derived type; the cast relies on CloneImplementation
        // producing a UAEndpointDescriptor for an instance of this class.
        [NotNull]
        public new UAEndpointDescriptor Clone()
        {
            // ReSharper disable once AssignNullToNotNullAttribute
            return (UAEndpointDescriptor)CloneImplementation();
        }

        public override bool Equals(object obj)
        {
            // as yields null for other types, so comparing with a plain EndpointDescriptor or an
            // unrelated object gives false.
            var other = obj as UAEndpointDescriptor;
            if (other == null)
                return false;
            return Equals(other);
        }

        public override int GetHashCode()
        {
            // XOR of the base hash and the identity hash mirrors the state Equals compares, so
            // equal descriptors hash alike.
            return base.GetHashCode() ^ UserIdentity.GetHashCode();
        }

        [NotNull]
        public override string ToString()
        {
            // The text form is the base ProgrammaticString rather than DisplayString.
            return ProgrammaticString;
        }

        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override void GetObjectData([NotNull]SerializationInfo info, StreamingContext context)
        {
            // Base values are written first, then the identity under the key "UserIdentity". That
            // key name must stay stable for data already serialized.
            base.GetObjectData(info, context);
            info.AddValue("UserIdentity", UserIdentity);
        }

        // COM callers reach the base DisplayString through the default interface.
        string _UAEndpointDescriptor.DisplayString => DisplayString;

        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal Opc.Ua.EndpointDescription ToSdkEndpointDescription()
        {
            var sdkEndpointDescription = new Opc.Ua.EndpointDescription();
            // Fields are filled inside try, so any failure, such as one from reading EndpointUri,
            // surfaces as ArgumentException with the original as inner exception.
            try
            {
                // Endpoint
                sdkEndpointDescription.EndpointUrl = EndpointUri.ToString();

                // Security
                sdkEndpointDescription.SecurityMode = Opc.Ua.MessageSecurityMode.None;
                // Security is fixed to mode None with the matching None policy URI and no server
                // certificate, whatever NetworkSecurity holds.
                sdkEndpointDescription.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None";
                sdkEndpointDescription.ServerCertificate = null;

                var description = new Opc.Ua.ApplicationDescription();
                // The server's application URI is set to the descriptor's UrlString, and the
                // server is typed as a plain server.
                description.ApplicationUri = this.UrlString;
                description.ApplicationType = Opc.Ua.ApplicationType.Server;
                sdkEndpointDescription.Server = description;
                // An empty transport profile and a null user token list leave both unspecified;
                // UserIdentity is not copied into the description.
                sdkEndpointDescription.TransportProfileUri = "";
                sdkEndpointDescription.UserIdentityTokens = null;
            }
            catch (Exception exception)
            {
                throw new ArgumentException("Error while converting OPC-UA end-point descriptor to a particular form", exception);
            }

            // ReSharper disable once AssignNullToNotNullAttribute
            return sdkEndpointDescription;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] UAEndpointDescriptor other)
        {
            // Null is rejected outright; operator == and Equals(object) already screen out null
            // before calling here.
            ContractUtils.RequiresNotNull(other, nameof(other));
            // The static object.Equals handles a null identity on either side and otherwise defers
            // to UserIdentity's own Equals.
            return base.Equals(other) && Equals(UserIdentity, other.UserIdentity);
        }

        protected void ResetNetworkSecurity()
        {
            // Reset/ShouldSerialize pairs are found by name through component-model reflection. A
            // designer calls Reset to restore the default and ShouldSerialize to decide whether to
            // persist the value.
            NetworkSecurity = DefaultNetworkSecurity;
        }

        protected bool ShouldSerializeNetworkSecurity()
        {
            // The value is persisted only when it differs from the base DefaultNetworkSecurity by
            // !=.
            return NetworkSecurity != DefaultNetworkSecurity;
        }

        protected void ResetUserIdentity()
        {
            // Assigns a newly built read-only default identity through the property setter.
            UserIdentity = DefaultUserIdentity;
        }

        protected bool ShouldSerializeUserIdentity()
        {
            // The value is compared against a newly built default on each call, so the result
            // depends on how UserIdentity defines !=.
            return UserIdentity != DefaultUserIdentity;
        }

        Type _UAEndpointDescriptor.GetType()
        {
            // base.GetType() is object.GetType, so it reports the runtime type, for example
            // UAEndpointDescriptor or a subclass.
            return base.GetType();
        }

        // Lets COM clients read and write the base URL string, which ToSdkEndpointDescription uses
        // as the application URI.
        string _UAEndpointDescriptor.UrlString
        {
            get { return base.UrlString; }
            set { base.UrlString = value; }
        }
    }
}
