/*
 * Holds what discovery reports about one OPC UA application: its type, display name and five URI
 * strings (product, application, discovery URL, discovery profile and gateway server), each kept
 * non-null. Instances are built from plain strings, copied from another element, or converted from
 * an SDK ApplicationDescription, where null SDK values become empty strings and the SDK
 * application type is mapped onto the library's own enumeration. Equality is by value over all
 * seven fields, and the hash code uses the same fields. The COM-facing explicit interface members
 * turn null into an empty string instead of rejecting it. A companion keyed collection stores
 * elements indexed by their discovery URL string, so two elements with the same discovery URL
 * cannot both be in one collection.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Globalization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Extensions;


namespace
BriviNex.EasyOpc.UA.Discovery
{
    #region Class UAApplicationElement
    /// <summary>
    /// Contains information gathered about an OPC application (typically, an OPC-UA server).
    /// </summary>
    [Serializable]
    [Description("Contains information gathered about an OPC application (typically, an OPC-UA server).")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAApplicationElement))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("0CE96037-6560-4EF7-9879-66FE2F65A7C8")]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Designable]
    [Facet(
        "BriviNex.EasyOpc.UA.Forms.UAApplicationElementContent, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(BriviNex.BaseLib.IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAApplicationElement))]
    [Instances(
        "BriviNex.EasyOpcUAFactory.Discovery.UAApplicationElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester(
        "BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAApplicationElement: _UAApplicationElement, IUAApplicationElement
    {
        #region Construction and destruction

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        public
        UAApplicationElement()
            : this("")
        {
        }

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="discoveryUriString">
        /// Discovery URL.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public
        UAApplicationElement(
            [NotNull] string discoveryUriString)
            : this(discoveryUriString, "", "", "")
        {
            // The chained constructors run before this body, so every property is already assigned
            // by the time this check runs. Through this chain the parameterless constructor gives
            // an element whose strings are all empty and whose type is Server.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
        }

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="discoveryUriString">
        /// Discovery URL.
        /// </param>
        /// <param name="applicationName">
        /// Application name.
        /// </param>
        /// <param name="productUriString">
        /// Product URI.
        /// </param>
        /// <param name="applicationUriString">
        /// Application URI.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public
        UAApplicationElement(
            [NotNull] string discoveryUriString,
            [NotNull] string applicationName,
            [NotNull] string productUriString,
            [NotNull] string applicationUriString)
            : this(UAApplicationTypes.Server, discoveryUriString, applicationName, productUriString, applicationUriString, "", "")
        {
            // The chain passes the Server type and empty discovery profile and gateway server
            // URIs. These checks run only after the seven-argument constructor has finished
            // assigning everything.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(applicationName, "applicationName");
            ContractUtils.RequiresNotNull(productUriString, "productUriString");
            ContractUtils.RequiresNotNull(applicationUriString, "applicationUriString");
        }

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="applicationElement">
        /// Application element.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public
        UAApplicationElement(
            [NotNull] IUAApplicationElement applicationElement)
            : this(
                applicationElement.ApplicationType,
                applicationElement.DiscoveryUriString,
                applicationElement.ApplicationName,
                applicationElement.ProductUriString,
                applicationElement.ApplicationUriString,
                applicationElement.DiscoveryProfileUriString,
                applicationElement.GatewayServerUriString)
        {
            // The element is copied by reading each of the seven interface properties and passing
            // the values to the full constructor. String values are copied by reference, so no
            // link to the source element remains afterwards.
            ContractUtils.RequiresNotNull(applicationElement, "applicationElement");
        }

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="applicationType">
        /// Application type.
        /// </param>
        /// <param name="discoveryUriString">
        /// Discovery URL.
        /// </param>
        /// <param name="applicationName">
        /// Application name.
        /// </param>
        /// <param name="productUriString">
        /// Product URI.
        /// </param>
        /// <param name="applicationUriString">
        /// Application URI.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public
        UAApplicationElement(
            UAApplicationTypes applicationType,
            [NotNull] string discoveryUriString,
            [NotNull] string applicationName,
            [NotNull] string productUriString,
            [NotNull] string applicationUriString)
            : this(
                applicationType, discoveryUriString, applicationName, productUriString, applicationUriString, "", "")
        {
            // Same as the four-string overload, except that the caller picks the application type.
            // The discovery profile and gateway server URIs still default to empty strings.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(applicationName, "applicationName");
            ContractUtils.RequiresNotNull(productUriString, "productUriString");
            ContractUtils.RequiresNotNull(applicationUriString, "applicationUriString");
        }

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="applicationType">
        /// Application type.
        /// </param>
        /// <param name="discoveryUriString">
        /// Discovery URL.
        /// </param>
        /// <param name="applicationName">
        /// Application name.
        /// </param>
        /// <param name="productUriString">
        /// Product URI.
        /// </param>
        /// <param name="applicationUriString">
        /// Application URI.
        /// </param>
        /// <param name="discoveryProfileUriString">
        /// Discovery profile URI.
        /// </param>
        /// <param name="gatewayServerUriString">
        /// Gateway server URI.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId="1#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public
        UAApplicationElement(
            UAApplicationTypes applicationType,
            [NotNull] string discoveryUriString,
            [NotNull] string applicationName,
            [NotNull] string productUriString,
            [NotNull] string applicationUriString,
            [NotNull] string discoveryProfileUriString,
            [NotNull] string gatewayServerUriString)
        {
            // Every string has to be non-null, because the fields carry a non-null invariant that
            // Equals, GetHashCode and ToString depend on. Passing an empty string is the way to
            // say that a value is absent.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(applicationName, "applicationName");
            ContractUtils.RequiresNotNull(productUriString, "productUriString");
            ContractUtils.RequiresNotNull(applicationUriString, "applicationUriString");
            ContractUtils.RequiresNotNull(discoveryProfileUriString, "discoveryProfileUriString");
            ContractUtils.RequiresNotNull(gatewayServerUriString, "gatewayServerUriString");

            // Assigning through the properties rather than the fields runs each setter's null
            // check a second time. Only ApplicationType has no check, since it is a value type.
            ApplicationType = applicationType;
            DiscoveryUriString = discoveryUriString;
            ApplicationName = applicationName;
            ProductUriString = productUriString;
            ApplicationUriString = applicationUriString;
            DiscoveryProfileUriString = discoveryProfileUriString;
            GatewayServerUriString = gatewayServerUriString;
        }

        #endregion


        #region Constructing from Easy .NET SDK types

        /// <summary>
        /// Constructor that initializes all properties.
        /// </summary>
        /// <param name="discoveryUriString">
        /// URL of the discovery server that was queried to obtain the parameter.
        /// </param>
        /// <param name="sdkApplicationDescription">
        /// SDK application description.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Class constructor.")]
        internal
        UAApplicationElement(
            [NotNull] string discoveryUriString,
            [NotNull] ApplicationDescription sdkApplicationDescription)
            : this(
                ApplicationTypeFromSdk(sdkApplicationDescription.ApplicationType),
                discoveryUriString,
                ApplicationNameFromSdk(sdkApplicationDescription.ApplicationName),
                sdkApplicationDescription.ProductUri ?? "",
                sdkApplicationDescription.ApplicationUri ?? "",
                sdkApplicationDescription.DiscoveryProfileUri ?? "",
                sdkApplicationDescription.GatewayServerUri ?? ""
                )
        {
            // The SDK values reach the full constructor already normalized: null ProductUri,
            // ApplicationUri, DiscoveryProfileUri and GatewayServerUri each become "". The
            // discovery URL is taken from the queried server and not from the description, so it
            // identifies where the element was found.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(sdkApplicationDescription, "sdkApplicationDescription");
        }

        // Maps the SDK application type onto the library enumeration. It is static because it runs
        // inside the constructor initializer, before the instance exists.
        [SecuritySafeCritical]
        private static
        UAApplicationTypes
        ApplicationTypeFromSdk(
            Opc.Ua.ApplicationType sdkApplicationType
            )
        {
            // ClientAndServer maps to ClientOrServer. Any SDK value not listed here falls to the
            // default case and maps to None, which never throws. For example, an unrecognized
            // numeric value cast to the SDK enum still yields None.
            switch (sdkApplicationType) {
                case Opc.Ua.ApplicationType.Server:
                    return UAApplicationTypes.Server;
                case Opc.Ua.ApplicationType.Client:
                    return UAApplicationTypes.Client;
                case Opc.Ua.ApplicationType.ClientAndServer:
                    return UAApplicationTypes.ClientOrServer;
                case Opc.Ua.ApplicationType.DiscoveryServer:
                    return UAApplicationTypes.DiscoveryServer;
                default:
                    return UAApplicationTypes.None;
                }
        }

        // Reduces an SDK localized text to its plain text and drops the locale part.
        [SecuritySafeCritical]
        [NotNull]
        private static
        string
        ApplicationNameFromSdk(
            [CanBeNull] LocalizedText sdkApplicationName
            )
        {
            ContractUtils.EnsuresNotNullResult<String>();
            // Both a null LocalizedText and a LocalizedText whose Text is null give "". For
            // example, a name of null gives "", and a text "Srv" in any locale gives "Srv".
            return sdkApplicationName == null ? "" : sdkApplicationName.Text ?? "";
        }

        #endregion


        #region Properties

        /// <summary>
        /// Determines whether this application element describes a valid server application.
        /// </summary>
        [Description("Determines whether this application element describes a valid server application.")]
        [DefaultValue(false)]
        [Category("Classification")]
        public
        bool IsValidServer => !string.IsNullOrEmpty(ProductUriString)
                              &&
                              ApplicationType.IsServer()
                              &&
                              !string.IsNullOrEmpty(ApplicationName)
                              &&
                              !string.IsNullOrEmpty(DiscoveryUriString);

        /// <summary>
        /// A descriptive name for the the application (not necessarily unique).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _applicationName;
        // The setter rejects null, and the backing field is written only through this setter. That
        // keeps the invariant that _applicationName is never null after construction.
        [DefaultValue("")]
        [Description("A descriptive name for the the application (not necessarily unique).")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        ApplicationName
        {
            // Returns the stored value unchanged. An empty string is allowed and means the name is
            // unknown.
            get { return _applicationName; }
            set
            {
                // Null is rejected here, so direct .NET callers can't store null. The COM
                // interface path maps null to "" before it gets this far.
                ContractUtils.RequiresNotNull(value, "value");
                _applicationName = value;
            }
        }

        /// <summary>
        /// The type of application.
        /// </summary>
        [Description("The type of application.")]
        [DefaultValue(UAApplicationTypes.None)]
        [PropertyBehavior(true)]
        public
        UAApplicationTypes
        ApplicationType { get; set; }


        /// <summary>
        /// A unique identifier for the application instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _applicationUriString;
        // Unlike IsValidServer, nothing here needs this URI to be non-empty. It only has to be
        // non-null.
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the application instance.")]
        [DefaultValue("")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        ApplicationUriString
        {
            get { return _applicationUriString; }

            set {
                // The non-null check keeps the invariant that Equals and GetHashCode rely on,
                // because they call members on this string without a null test.
                ContractUtils.RequiresNotNull(value, "value");
                _applicationUriString = value;
            }
        }

        /// <summary>
        /// A URI that identifies the discovery profile supported by the URLs provided.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _discoveryProfileUriString;
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue("")]
        [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        DiscoveryProfileUriString
        {
            get { return _discoveryProfileUriString; }

            set
            {
                // Same non-null rule as the other string properties. An SDK description with no
                // discovery profile reaches here as "" from the SDK constructor.
                ContractUtils.RequiresNotNull(value, "value");
                _discoveryProfileUriString = value;
            }
        }

        /// <summary>
        /// The URL that can be used to reach the application, using discovery.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _discoveryUriString;
        // This value is also the key that UAApplicationElementCollection uses for the element.
        // Changing it after the element has been added does not update the collection's key, so
        // the element can still be found only under its old URL.
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The URL that can be used to reach the application, using discovery.")]
        [DefaultValue("")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        DiscoveryUriString
        {
            get { return _discoveryUriString; }

            set
            {
                // Non-null is required, and IsValidServer also requires it to be non-empty for the
                // element to count as a valid server.
                ContractUtils.RequiresNotNull(value, "value");
                _discoveryUriString = value;
            }
        }

        /// <summary>
        /// The URI of the Gateway Server.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _gatewayServerUriString;
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue("")]
        [Description("The URI of the Gateway Server.")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        GatewayServerUriString
        {
            get { return _gatewayServerUriString; }

            set
            {
                // Same non-null rule. The short constructors always set this to "".
                ContractUtils.RequiresNotNull(value, "value");
                _gatewayServerUriString = value;
            }
        }

        /// <summary>
        /// A unique identifier for the product.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _productUriString;
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue("")]
        [Description("A unique identifier for the product.")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        public
        string
        ProductUriString
        {
            get { return _productUriString; }

            set
            {
                // A non-empty product URI is one of the four conditions IsValidServer checks.
                // ToString shows "<null>" when it is empty.
                ContractUtils.RequiresNotNull(value, "value");
                _productUriString = value;
            }
        }


        // The COM display string is the same text ToString produces, "name (productUri)".
        string _UAApplicationElement.DisplayString => ToString();

        // The COM-facing setters below turn null into "" instead of throwing, so COM clients can
        // clear a value by passing null. The public .NET properties still reject null.
        string _UAApplicationElement.ApplicationName
        {
            get { return ApplicationName; }
            set {ApplicationName = value ?? ""; }
        }

        string _UAApplicationElement.ApplicationUriString
        {
            get { return ApplicationUriString; }
            // Coercing null to "" before the public setter runs means the null check there never
            // fails for calls that come through this interface.
            set { ApplicationUriString = value ?? ""; }
        }

        string _UAApplicationElement.DiscoveryProfileUriString
        {
            get { return DiscoveryProfileUriString; }
            // Same coercion as the other explicit interface setters, forwarding to the public
            // property.
            set { DiscoveryProfileUriString = value ?? ""; }
        }

        string _UAApplicationElement.DiscoveryUriString
        {
            get { return DiscoveryUriString; }
            // Setting the discovery URL through COM has the same effect on collection keys as
            // setting it directly: the key of an already-added element does not change.
            set { DiscoveryUriString = value ?? ""; }
        }

        string _UAApplicationElement.GatewayServerUriString
        {
            get { return GatewayServerUriString; }
            // Null from the COM side becomes "", which matches the constructors' default for a
            // missing gateway server URI.
            set { GatewayServerUriString = value ?? ""; }
        }

        string _UAApplicationElement.ProductUriString
        {
            get { return ProductUriString; }
            // Null becomes "", which makes IsValidServer false for this element until a non-empty
            // product URI is set.
            set { ProductUriString = value ?? ""; }
        }

        #endregion


        #region System.Object methods and operators

        /// <summary>
        /// Static equality operator.
        /// </summary>
        public static bool operator ==(
            [CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            // The static object.Equals returns true when both are the same reference or both are
            // null, and false when only one is null. Otherwise it calls the virtual Equals(object)
            // below, so this operator never dereferences a null operand.
            return Equals(left, right);
        }

        /// <summary>
        /// Static inequality operator.
        /// </summary>
        public static bool operator !=(
            [CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            // Defined as the exact negation of the equality operator, so the two operators always
            // agree.
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(
            [CanBeNull] object obj)
        {
            // A null argument is never equal, and the same reference is always equal without
            // comparing fields.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived class never equals
            // a base-class instance even when all seven fields match. This keeps equality
            // symmetric.
            if (obj.GetType() != this.GetType()) return false;
            // The cast is safe after the type check. The protected overload then compares the
            // fields.
            return Equals((UAApplicationElement)obj);
        }

        /// <summary>
        /// This method overrides the base implementation in <see cref="Object.GetHashCode"/> method.
        /// </summary>
        /// <remarks>
        /// The algorithm to calculate the <see cref="GetHashCode"/> intentionally uses all the fields, regardless of
        /// whether they actually take place in determining equality. This is to allow modifications to the equality
        /// comparison definition without having to remember to go fix this one again.
        /// </remarks>
        public override int
        GetHashCode()
        {
            // Unchecked lets the multiply-and-XOR steps wrap on overflow instead of throwing, even
            // in a build with overflow checking turned on.
            unchecked
            {
                // Every string field is non-null by the class invariant, so GetHashCode can be
                // called on each of them without a null test. Because the hash comes from mutable
                // properties, changing any of them while the element is a key in a hash-based
                // container changes its hash.
                int result = ProductUriString.GetHashCode();
                result = (result*397) ^ GatewayServerUriString.GetHashCode();
                result = (result*397) ^ DiscoveryUriString.GetHashCode();
                result = (result*397) ^ DiscoveryProfileUriString.GetHashCode();
                result = (result*397) ^ ApplicationUriString.GetHashCode();
                // The enum's numeric value is folded in directly. For example, if the running
                // result is 1, this step gives 397 XOR the type's integer value.
                result = (result*397) ^ (int)ApplicationType;
                // Each step multiplies the previous result by 397 before the XOR, so the order of
                // the fields affects the final value. Two elements whose strings are swapped
                // between fields will usually hash differently.
                result = (result*397) ^ ApplicationName.GetHashCode();
                return result;
            }
        }

        #endregion


        #region System.Object methods

        /// <summary>
        /// A string representation of the object.
        /// </summary>
        [NotNull]
        public override string
        ToString()
        {
            // The result is never null. Both null and empty values are shown as the literal
            // "<null>", so the output can't tell an empty name from a missing one.
            ContractUtils.EnsuresNotNullResult<String>();
            var applicationNameString = string.IsNullOrEmpty(_applicationName) ? "<null>" : _applicationName;
            var productUriString = string.IsNullOrEmpty(_productUriString) ? "<null>" : _productUriString;
            // Format is "name (productUri)". For example, name "Srv" with an empty product URI
            // gives "Srv (<null>)", and an element with both values empty gives "<null> (<null>)".
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})",
                applicationNameString, productUriString);
        }

        #endregion


        #region Other methods

        /// <summary>
        /// Constructs an <see cref="UAEndpointDescriptor"/> instance without security specification.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public
        UAEndpointDescriptor
        ToUAEndpointDescriptor()
        {
            ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();
            // Only the discovery URL carries over into the descriptor. The other arguments are
            // left null or empty, and the message security mode is set to Invalid, so the
            // descriptor holds no security specification.
            return new UAEndpointDescriptor(null, UAMessageSecurityMode.Invalid, null, "", DiscoveryUriString);
        }
        #endregion

        #region Non-overridable methods

        /// <summary>
        /// Compares an object for equality with this object using its actual type.
        /// </summary>
        /// <param name="other">
        /// Object to compare with, cannot be a null reference.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected
        bool
        Equals(
            [NotNull] UAApplicationElement other)
        {
            // Callers inside this class reach this overload only after the null and exact-type
            // checks in Equals(object).
            ContractUtils.RequiresNotNull(other, "other");
            // String == compares ordinally and is case-sensitive, so URIs that differ only in
            // letter case are unequal. This uses the same seven values as GetHashCode, so equal
            // elements always hash alike.
            return
                (_applicationName == other._applicationName) &&
                (_applicationUriString == other._applicationUriString) &&
                (_discoveryProfileUriString == other._discoveryProfileUriString) &&
                (_discoveryUriString == other._discoveryUriString) &&
                (_gatewayServerUriString == other._gatewayServerUriString) &&
                (_productUriString == other._productUriString) &&
                (ApplicationType == other.ApplicationType);
        }
        #endregion

        #region ObjectInvariant
        // States the non-null rule that all six string fields keep. The constructors and setters
        // enforce it, and the hashing, equality and ToString code relies on it.
        [ContractInvariantMethod, UsedImplicitly]
        private
        void ObjectInvariant()
        {
            // ApplicationType is left out because an enum value can never be null.
            Contract.Invariant(_applicationName != null);
            Contract.Invariant(_applicationUriString != null);
            Contract.Invariant(_discoveryProfileUriString != null);
            Contract.Invariant(_discoveryUriString != null);
            Contract.Invariant(_gatewayServerUriString != null);
            Contract.Invariant(_productUriString != null);
        }
        #endregion


        #region _UAApplicationElement implementation

        // Gives COM clients the runtime type of the element through the interface, forwarding to
        // Object.GetType.
        Type _UAApplicationElement.GetType()
        {
            return this.GetType();
        }

        #endregion
    }
    #endregion

    #region Class UAApplicationElementCollection
    /// <summary>
    /// A collection of application elements (typically servers), keyed by their discovery URLs.
    /// </summary>
    [Serializable]
    [Description("A collection of application elements (typically servers), keyed by their discovery URLs.")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAApplicationElementCollection))]
    [Designable]
    [Guid("73413B41-5FC2-483D-8D07-432A14B169B9")]
    [ComVisible(true)]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    public sealed class UAApplicationElementCollection :
        System.Collections.ObjectModel.KeyedCollection<string, UAApplicationElement>,
        _UAApplicationElementCollection
    {
        #region Object methods

        #region Operators and related methods

        /// <summary>
        /// Static equality operator.
        /// </summary>
        /// <remarks>
        /// Uses the <see cref="Equals(object)"/> method to determine equality.
        /// </remarks>
        /// <param name="left">
        /// First object.
        /// </param>
        /// <param name="right">
        /// Second object.
        /// </param>
        public
        static
        bool
        operator ==(
            [CanBeNull] UAApplicationElementCollection left,
            [CanBeNull] UAApplicationElementCollection right)
        {
            // Same reference, including both null, counts as equal. Exactly one null counts as
            // unequal.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // Reached only when both operands are non-null, and it defers to the
            // element-by-element Equals(object).
            return left.Equals(right);
        }

        /// <summary>
        /// Static inequality operator.
        /// </summary>
        /// <remarks>
        /// Uses the <see cref="Equals(object)"/> method to determine equality.
        /// </remarks>
        /// <param name="left">
        /// First object.
        /// </param>
        /// <param name="right">
        /// Second object.
        /// </param>
        public
        static
        bool
        operator !=(
            [CanBeNull] UAApplicationElementCollection left,
            [CanBeNull] UAApplicationElementCollection right)
        {
            // Defined through == so that both operators share the same null handling.
            return !(left == right);
        }

        #endregion Operators and related methods
        #endregion Object methods


        #region Public properties

        /// <summary>
        /// A collection of Discovery URI strings that are keys to the application elements in the dictionary.
        /// </summary>
        [Description("A collection of Discovery URI strings that are keys to the application elements in the dictionary.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [XmlIgnore]
        [DefaultValue(null)]
        [CanBeNull]
        public
        System.Collections.Generic.ICollection<string>
        Keys
        {
            get
            {
                // KeyedCollection creates its lookup dictionary only when items are added, so this
                // returns null for a collection that has never held an element. After elements are
                // added and later removed, it returns an empty key collection instead.
                if (Dictionary != null)
                    return Dictionary.Keys;
                else
                    return null;
            }
        }

        #endregion Public properties

        #region System.Object methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool
        Equals(
            [CanBeNull] object obj)
        {
            // The runtime types must match, and this is a sealed class, so in effect only another
            // UAApplicationElementCollection can compare equal.
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            UAApplicationElementCollection other = (UAApplicationElementCollection)obj;
            // Compares elements pairwise in order using each element's value equality. Two
            // collections holding the same elements in a different order are unequal, and so are
            // collections of different lengths.
            return this.SequenceEqual(other);
        }

        /// <summary>
        /// This method overrides the base implementation in <see cref="Object.GetHashCode"/> method.
        /// </summary>
        public override int
        GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion System.Object methods

        #region _UAApplicationElementCollection implementation

        /// <summary>
        /// Gets the element with the specified key.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        UAApplicationElement _UAApplicationElementCollection.this[string key]
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAApplicationElement>();
                // A null key from a COM client is looked up as "", which matches the key of
                // elements whose discovery URL is empty. A key that is not present causes
                // KeyedCollection's indexer to throw KeyNotFoundException.
                return this[key ?? ""];
            }
        }

        System.Collections.IEnumerator _UAApplicationElementCollection.GetEnumerator()
        {
            ContractUtils.EnsuresNotNullResult<System.Collections.IEnumerator>();
            // Returns the collection's generic enumerator as a non-generic one for COM clients. It
            // walks the elements in insertion order.
            return this.GetEnumerator();
        }

        void _UAApplicationElementCollection.Add(object item)
        {
            // The item must be a UAApplicationElement, otherwise the cast throws
            // InvalidCastException. An element whose discovery URL is already a key in the
            // collection is rejected by KeyedCollection with an ArgumentException.
            this.Add((UAApplicationElement)item);
        }

        bool _UAApplicationElementCollection.Contains(string key)
        {
            // A null key is checked as "", so it finds an element with an empty discovery URL if
            // one is present.
            return this.Contains(key ?? "");
        }

        bool _UAApplicationElementCollection.Remove(string key)
        {
            // Returns false when no element has the key. A null key removes the element with an
            // empty discovery URL, if there is one.
            return this.Remove(key ?? "");
        }

        #endregion

        #region KeyedCollection

        /// <summary>
        /// When implemented in a derived class, extracts the key from the specified element.
        /// </summary>
        /// <param name="item">
        /// Element from which to extract the key.
        /// </param>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override string
        GetKeyForItem(
            [NotNull] UAApplicationElement item)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // The key is the element's discovery URL, and a null URL would give "". All elements
            // with an empty discovery URL therefore share the key "", so only one of them can be
            // in a collection at a time. The key is read when the element is added, so a later
            // change to DiscoveryUriString is not reflected in the lookup.
            return item.DiscoveryUriString ?? "";
        }
        #endregion
    }

    #endregion
}
