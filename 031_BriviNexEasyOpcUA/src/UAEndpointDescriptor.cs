/*
 * Describes a connection to an OPC-UA server by extending EndpointDescriptor, which holds the
 * descriptor or URL string, with a user identity that is never null. Every constructor (from a
 * string, a Uri, a discovered application element, another instance or serialization data) ends by
 * setting that identity, so each instance has one. Equality, hashing, cloning and binary
 * serialization all combine the base state with the identity. NetworkSecurity is only forwarded to
 * the base and hidden from designers. ToSdkEndpointDescription builds the SDK's
 * EndpointDescription from the URL alone, and the explicit interface members give COM clients the
 * same data.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using BriviNex.BaseLib;
using BriviNex.BaseLib.IdentityModel.User;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Toolkit;
using Opc.Ua;
using UserIdentity = BriviNex.BaseLib.IdentityModel.User.UserIdentity;

namespace BriviNex.EasyOpc.UA
{

    #region Class UAEndpointDescriptor

    // COM clients reach the type only through _UAEndpointDescriptor, because no class interface is
    // generated. KnownType lets data contract serializers accept the UserIdentity member, and the
    // type converter lets designers turn the descriptor to and from text.
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UAEndpointDescriptor))]
    [Guid("F4773A26-7A58-4349-8326-873629FC483F")]
    [SecuritySafeCritical]
    [Editor("BriviNex.EasyOpc.UA.Design.UAEndpointDescriptorEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string)."), TypeConverter(typeof(UAEndpointDescriptorConverter))]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [Instances(typeof(UAEndpointDescriptor)), Instances("BriviNex.EasyOpcUAFactory.UAEndpointDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [KnownType(typeof(UserIdentity))]
    public partial class UAEndpointDescriptor : EndpointDescriptor, _UAEndpointDescriptor
    {
        // Chains to the string constructor with an empty string, so a default instance has an
        // empty descriptor string and the default user identity.
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor() : this("")
        {
        }

        // ReSharper disable once CSharpWarnings::CS1591
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors"), SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings"), SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames"), SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
        public UAEndpointDescriptor([NotNull] String descriptorString)
            : base(descriptorString)
        {
            // Null is refused before the identity is set, so callers must map null to an empty
            // string first, as the Uri constructor and the conversions below do.
            Contract.Requires<ArgumentNullException>(descriptorString != null);

            // This runs after the base constructor, so the identity is set last, and the setter's
            // non-null rule holds from the start.
            UserIdentity = DefaultUserIdentity;
        }

        // The endpoint of a discovered application is its discovery URL.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor([NotNull] IUAApplicationElement applicationElement)
            : this(applicationElement.DiscoveryUriString)
        {
        }

        // Copy constructor (see Clone); the copy gets its own user identity.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptor([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            // A new UserIdentity object is built from the source's identity, so the copy and the
            // source never share the same identity reference.
            UserIdentity = new UserIdentity(endpointDescriptor.UserIdentity);
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public UAEndpointDescriptor([CanBeNull] Uri endpointUri)
            : this(endpointUri == null ? "" : endpointUri.AbsoluteUri)
        {
        }

        // ReSharper disable once CSharpWarnings::CS1591
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAEndpointDescriptor([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Null is refused before any key is read from the serialization data.
            Contract.Requires<ArgumentNullException>(info != null);

            // The key must stay the same as the one written in GetObjectData, or deserialization
            // will not find the identity.
            UserIdentity = info.GetObjectNotNull<UserIdentity>("UserIdentity");
        }

        // Each read returns a new default instance, so changing the returned object never affects
        // later reads.
        [NotNull]
        public static UAEndpointDescriptor Null
        {
            get { return new UAEndpointDescriptor(); }
        }

        // Shared by the constructor, ResetUserIdentity and ShouldSerializeUserIdentity, so all
        // three agree on what the default identity is.
        [NotNull]
        private static UserIdentity DefaultUserIdentity { get { return UserIdentity.Default; } }


        #region Equality Comparisons

        // A reference check first covers two nulls or the same object; if only one side is null
        // the result is false; otherwise the virtual Equals decides. Example: null == null is
        // true, and x == null is false.
        public static bool operator ==(
            [CanBeNull] UAEndpointDescriptor endpointDescriptor1,
            [CanBeNull] UAEndpointDescriptor endpointDescriptor2)
        {
            if (ReferenceEquals(endpointDescriptor1, endpointDescriptor2))
                return true;

            if (ReferenceEquals(endpointDescriptor1, null) || ReferenceEquals(endpointDescriptor2, null))
                return false;

            return endpointDescriptor1.Equals(endpointDescriptor2);
        }

        // Defined as the negation of ==, so the two operators always agree, including for null
        // operands.
        public static bool operator !=(
            [CanBeNull] UAEndpointDescriptor endpointDescriptor1,
            [CanBeNull] UAEndpointDescriptor endpointDescriptor2)
        {
            return !(endpointDescriptor1 == endpointDescriptor2);
        }

        #endregion


        #region Type Conversions

        // A null string becomes an empty descriptor instead of failing the constructor's non-null
        // rule.
        [NotNull, SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads"), SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings"), SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public static implicit operator UAEndpointDescriptor([CanBeNull] String endpointDescriptorString)
        {
            return new UAEndpointDescriptor(endpointDescriptorString ?? "");
        }

        // The Uri constructor turns null into an empty string and anything else into its
        // AbsoluteUri.
        [NotNull]
        public static implicit operator UAEndpointDescriptor([CanBeNull] Uri endpointUri)
        {
            return new UAEndpointDescriptor(endpointUri);
        }

        #endregion


        #region Type Comversions For Scripting

        // Same result as the implicit string conversion, for script clients that cannot call
        // conversion operators.
        [NotNull, SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings"), SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames"), SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes"), SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public static UAEndpointDescriptor FromString([CanBeNull] String endpointDescriptorString)
        {
            return new UAEndpointDescriptor(endpointDescriptorString ?? "");
        }

        // Same result as the implicit Uri conversion, for script clients.
        [NotNull, SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAEndpointDescriptor FromUri([CanBeNull] Uri endpointUri)
        {
            return new UAEndpointDescriptor(endpointUri);
        }

        #endregion


        #region Properties

        #region NetworkSecurity

        /// <summary>
        ///   Security settings used when connecting to the endpoint.
        /// </summary>
        /// <remarks>
        ///   Ignored with OPC-UA.
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="value"/> is <see langword="null"/>.
        /// </exception>
        [Description("Security settings used when connecting to the endpoint. Ignored with OPC-UA."), SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#"), ValidValues(typeof(NetworkSecurity)), ValidValues("BriviNex.BaseLibFactory.Security.NetworkSecurityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"), PropertyBehavior(true), InvalidValue(null, typeof(ArgumentNullException)), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), CLSCompliant(false)]
        public new NetworkSecurity NetworkSecurity { get { return  base.NetworkSecurity; } set { base.NetworkSecurity = value; } }

        #endregion

        #region UserIdentity

        // The backing field is written only through the UserIdentity setter, so it is non-null
        // after construction.
        private UserIdentity _userIdentity;

        /// <summary>
        /// Specifies user's identity, using one or more user token infos.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="value"/> is <see langword="null"/>.
        /// </exception>
        [
        Description("Specifies user's identity, using one or more user token infos."),
        SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos"),
        ValidValues(typeof(UserIdentity)),
        ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.UserIdentityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
        InvalidValue(null, typeof(ArgumentNullException)),
        RefreshProperties(RefreshProperties.All),
        PropertyBehavior(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public UserIdentity UserIdentity
        {
            // Equals and GetHashCode use this value without a null check, and rely on the setter
            // never storing null.
            get { return _userIdentity; }
            set
            {
                // Rejects null through the contract, which matches the InvalidValue attribute
                // declaring ArgumentNullException for null.
                Contract.Requires<ArgumentNullException>(value != null);
                _userIdentity = value;
            }
        }

        #endregion

        #endregion


        #region Methods

        // Goes through the copy constructor, so the clone has its own UserIdentity object and the
        // base's copied state.
        [NotNull]
        public UAEndpointDescriptor Clone()
        {
            return (new UAEndpointDescriptor(this));
        }

        // Any object that is not a UAEndpointDescriptor, including null, is unequal; a derived
        // instance passes the cast and is compared by the typed overload.
        public override bool Equals(object obj)
        {
            var endpointDescriptor = obj as UAEndpointDescriptor;
            if (endpointDescriptor == null)
                return false;
            return (Equals(endpointDescriptor));    // Use typed version of Equals()
        }

        // XOR combines the base hash and the identity hash. Equal objects have equal base state
        // and equal identities, so they get equal hashes, which matches Equals.
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ UserIdentity.GetHashCode();
        }

        // Returns the base text, which is also what the explicit DisplayString property gives COM
        // clients.
        [NotNull]
        public override String ToString()
        {
            return base.ToString();
        }

        /// <inheritdoc />
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The base writes its data first, then the identity is added under the key the
            // serialization constructor reads.
            Contract.Requires(info != null);

            base.GetObjectData(info, context);
            info.AddValue("UserIdentity", UserIdentity);
        }

        /// <inheritdoc/>
        string _UAEndpointDescriptor.DisplayString { get { return ToString(); } }

        /// <summary>
        /// Returns the equivalent <see cref="EndpointDescription"/> object from the SDK.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal EndpointDescription ToSdkEndpointDescription()
        {
            // The SDK object is created inside PerformSdkAction, which wraps the call and labels
            // it with a call type and a description.
            EndpointDescription sdkEndpointDescription = null; ;
            var exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object,
                "new EndpointDescription",
                delegate
                {
                    sdkEndpointDescription = new EndpointDescription();
                    return;
                }
                );
            // Only the URL is carried into the SDK object; the user identity and network security
            // are not.
            sdkEndpointDescription.EndpointUrl = UrlString;
            return sdkEndpointDescription;
        }

        #region Comparer Support

        /// <summary>
        /// Equality test.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] UAEndpointDescriptor other)
        {
            // Both the base comparison and the identity must match. object.Equals handles
            // reference-equal identities, then defers to the identity's own Equals.
            Contract.Requires<ArgumentNullException>(other != null);
            // Equality is decided by the base comparison and the user identity.
            var result = base.Equals(other)
                && object.Equals(UserIdentity, other.UserIdentity);
            return (result);
        }

        #endregion


        #region Reset/ShouldSerialize Suppport

        /// <summary>
        /// Resets the value of the <see cref="NetworkSecurity" /> property.
        /// </summary>
        protected void ResetNetworkSecurity()
        {
            // The component model finds Reset and ShouldSerialize methods by name, so these names
            // must keep matching the properties they serve.
            NetworkSecurity = EndpointDescriptor.DefaultNetworkSecurity;
        }

        /// <summary>
        /// Returns a value indicating whether the value of the <see cref="NetworkSecurity" /> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeNetworkSecurity()
        {
            // Only a value that differs from the base default is written by designer
            // serialization.
            return NetworkSecurity != EndpointDescriptor.DefaultNetworkSecurity;
        }
                
        /// <summary>
        /// Resets the value of the <see cref="UserIdentity" /> property.
        /// </summary>
        protected void ResetUserIdentity()
        {
            // Restores the shared default identity, the same value the constructors assign.
            UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Returns a value indicating whether the value of the <see cref="UserIdentity" /> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeUserIdentity()
        {
            // Compares with the shared default using UserIdentity's inequality operator, so the
            // result depends on how that type defines it.
            return UserIdentity != DefaultUserIdentity;
        }
                
        #endregion


        #region _UAEndpointDescriptor Members

        // Forwards to the object's GetType, so COM clients see the runtime type rather than a
        // fixed one.
        Type _UAEndpointDescriptor.GetType() { return GetType(); }

        // Reads and writes the base URL string directly, so COM clients share the same state that
        // ToSdkEndpointDescription reads.
        string _UAEndpointDescriptor.UrlString { get { return base.UrlString; } set { base.UrlString = value; } }

        #endregion


        #endregion

    }

    #endregion
}
