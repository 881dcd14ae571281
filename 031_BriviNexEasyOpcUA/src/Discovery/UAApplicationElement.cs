/*
 * Holds what is known about one OPC UA application: its name, its type, and five URI strings for
 * discovery, profile, gateway, product and application identity. Every string field is kept
 * non-null: the public setters and constructors reject null, and the COM-facing setters and the
 * SDK-mapping constructor turn null into an empty string first. All constructors chain down to the
 * seven-argument one, which writes the fields directly. Equality and the hash code are built from
 * all seven values, while ToString returns only the discovery URI. That same URI serves as the
 * display string and as the key when an element sits in UAApplicationElementCollection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Extensions;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Discovery
{
    /// <summary>
    /// Contains information gathered about an OPC application (typically, an OPC-UA server).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [Guid("0CE96037-6560-4EF7-9879-66FE2F65A7C8")]
    [ComDefaultInterface(typeof(_UAApplicationElement))]
    [Designable]
    [Facet("BriviNex.EasyOpc.UA.Forms.UAApplicationElementContent, BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    // Testers
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.Discovery.UAApplicationElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAApplicationElement))]
    [Description("Contains information gathered about an OPC application (typically, an OPC-UA server).")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAApplicationElement : _UAApplicationElement, IUAApplicationElement
    {
        // Backing field for ApplicationName. Setters and constructors never store null here, so
        // Equals and GetHashCode can read it without a null check.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _applicationName;

        // Backing field for ApplicationUriString. It is non-null for the same reason as the name,
        // and is filled from the SDK ApplicationUri or left empty.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _applicationUriString;

        // Backing field for DiscoveryProfileUriString. The shorter constructors set it to an empty
        // string.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _discoveryProfileUriString;

        // Backing field for DiscoveryUriString. It is also the value returned by ToString and the
        // key used by UAApplicationElementCollection.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _discoveryUriString;

        // Backing field for GatewayServerUriString. The shorter constructors set it to an empty
        // string.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _gatewayServerUriString;

        // Backing field for ProductUriString. IsValidServer requires it to be non-empty.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [JetBrains.Annotations.NotNull]
        private string _productUriString;

        /// <summary>
        /// A descriptive name for the the application (not necessarily unique).
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [Description("A descriptive name for the the application (not necessarily unique).")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string ApplicationName
        {
            // After construction this is never null, because even the default constructor stores
            // an empty string.
            get { return _applicationName; }
            // A null value fails the contract before the field is touched, so the previous name is
            // kept.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _applicationName = value;
            }
        }

        /// <summary>
        /// The type of application.
        /// </summary>
        [Description("The type of application.")]
        [DefaultValue(UAApplicationTypes.None)]
        [PropertyBehavior(true)]
        public UAApplicationTypes ApplicationType { get; set; }

        /// <summary>
        /// A unique identifier for the application instance.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the application instance.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string ApplicationUriString
        {
            // Returns the stored string unchanged. An SDK description with a null ApplicationUri
            // reaches this property as an empty string.
            get { return _applicationUriString; }

            // Null is rejected here. COM callers go through the explicit interface setter, which
            // maps null to an empty string before it reaches this setter.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _applicationUriString = value;
            }
        }

        /// <summary>
        /// A URI that identifies the discovery profile supported by the URLs provided.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string DiscoveryProfileUriString
        {
            // Empty unless the seven-argument or the SDK constructor supplied a profile URI.
            get { return _discoveryProfileUriString; }

            // The value is stored as given, with no check that it is a well-formed URI.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _discoveryProfileUriString = value;
            }
        }

        /// <summary>
        /// The URL that can be used to reach the application, using discovery.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The URL that can be used to reach the application, using discovery.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string DiscoveryUriString
        {
            // This value doubles as ToString's result, so changing it changes how the element is
            // displayed.
            get { return _discoveryUriString; } 

            // Changing this while the element is in a UAApplicationElementCollection does not move
            // it to a new key, because the collection reads the key only when the item is added.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _discoveryUriString = value;
            }
        }

        /// <summary>
        /// The URI of the Gateway Server.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The URI of the Gateway Server.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string GatewayServerUriString
        {
            // Empty unless the seven-argument or the SDK constructor supplied a gateway URI.
            get { return _gatewayServerUriString; }
            
            // Same non-null rule as the other string setters. No URI format is checked.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _gatewayServerUriString = value;
            }
        }

        /// <summary>
        /// A unique identifier for the product.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the product.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string ProductUriString
        {
            // IsValidServer returns false while this is empty.
            get { return _productUriString; } 

            // Null is rejected; an empty string is accepted and simply makes IsValidServer false.
            set
            {
                // Wanted contract
                Contract.Requires<ArgumentNullException>(value != null);

                _productUriString = value;
            }
        }

        // The chain runs one-argument, then four-argument, then seven-argument, so the result has
        // ApplicationType Server and every string empty.
        public UAApplicationElement() : this(string.Empty)
        {
        }

        /// <summary>
        /// Constructor with just Discovery URL given.
        /// </summary>
        /// <param name="discoveryUriString">The discovery URL.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAApplicationElement([NotNull] string discoveryUriString)
            : this(discoveryUriString, string.Empty, string.Empty, string.Empty)
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(discoveryUriString != null, "discoveryUriString");
        }

        /// <summary>
        /// Constructor with Discovery URL, application name, product URI, and application URI specified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAApplicationElement([NotNull] string discoveryUriString, [NotNull] string applicationName,
            [NotNull] string productUriString, [NotNull] string applicationUriString)
            : this(UAApplicationTypes.Server, discoveryUriString, applicationName, productUriString, applicationUriString, string.Empty, string.Empty)
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(discoveryUriString != null, "discoveryUriString");
            // The four-argument form fixes the type to Server and passes empty strings for the
            // discovery profile and gateway URIs.
            Contract.Requires<ArgumentNullException>(applicationName != null, "applicationName");
            Contract.Requires<ArgumentNullException>(productUriString != null, "productUriString");
            Contract.Requires<ArgumentNullException>(applicationUriString != null, "applicationUriString");
        }

        /// <summary>
        /// Constructor with Application Type, Discovery URL, application name, product URI, and application URI specified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAApplicationElement(UAApplicationTypes applicationType, [NotNull] string discoveryUriString, [NotNull] string applicationName,
            [NotNull] string productUriString, [NotNull] string applicationUriString)
            : this(applicationType, discoveryUriString, applicationName, productUriString, applicationUriString, string.Empty, string.Empty)
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(discoveryUriString != null, "discoveryUriString");
            // This differs from the four-argument form only in letting the caller choose the
            // application type.
            Contract.Requires<ArgumentNullException>(applicationName != null, "applicationName");
            Contract.Requires<ArgumentNullException>(productUriString != null, "productUriString");
            Contract.Requires<ArgumentNullException>(applicationUriString != null, "applicationUriString");
        }

        /// <summary>
        /// Constructor with all fields specified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAApplicationElement(UAApplicationTypes applicationType,
            [NotNull] string discoveryUriString, [NotNull] string applicationName,
            [NotNull] string productUriString, [NotNull] string applicationUriString,
            [NotNull] string discoveryProfileUriString, [NotNull] string gatewayServerUriString)            
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(discoveryUriString != null, "discoveryUriString");
            // Each string argument must be non-null, because the assignments below write straight
            // into the backing fields without going through the setters.
            Contract.Requires<ArgumentNullException>(applicationName != null, "applicationName");
            Contract.Requires<ArgumentNullException>(productUriString != null, "productUriString");
            Contract.Requires<ArgumentNullException>(applicationUriString != null, "applicationUriString");
            Contract.Requires<ArgumentNullException>(discoveryProfileUriString != null, "discoveryProfileUriString");
            Contract.Requires<ArgumentNullException>(gatewayServerUriString != null, "gatewayServerUriString");

            // The fields are assigned directly rather than through the setters; the contracts
            // above already give the same non-null guarantee.
            ApplicationType = applicationType;
            _discoveryUriString = discoveryUriString;
            _applicationName = applicationName;
            _productUriString = productUriString;
            _applicationUriString = applicationUriString;
            _discoveryProfileUriString = discoveryProfileUriString;
            _gatewayServerUriString = gatewayServerUriString;
        }

        /// <summary>
        /// Constructor for internal use. Extracts information from the SDK-class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UAApplicationElement([NotNull] string discoveryUriString,
            [NotNull] ApplicationDescription sdkApplicationDescription)
            : this(ApplicationTypeFromSdk(sdkApplicationDescription.ApplicationType),
                discoveryUriString, ApplicationNameFromSdk(sdkApplicationDescription.ApplicationName),
                sdkApplicationDescription.ProductUri ?? string.Empty, sdkApplicationDescription.ApplicationUri ?? string.Empty,
                sdkApplicationDescription.DiscoveryProfileUri ?? string.Empty, sdkApplicationDescription.GatewayServerUri ?? string.Empty)
        {
        }

        /// <summary>
        /// Determines whether this application element describes a valid server application.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the application element declares an application that can provide OPC-UA services.
        /// </value>
        [Description("Determines whether this application element describes a valid server application.")]
        [DefaultValue(false)]
        [Category("Classification")]
        public bool IsValidServer
        {
            get
            {
                // All four tests must pass: a non-empty product URI, a type for which IsServer
                // holds, a non-empty name and a non-empty discovery URI. The application, profile
                // and gateway URIs are not checked. For example, an element from the default
                // constructor fails because its product URI is empty.
                return
                    !string.IsNullOrEmpty(ProductUriString)
                    && ApplicationType.IsServer()
                    && !string.IsNullOrEmpty(ApplicationName)
                    && !string.IsNullOrEmpty(DiscoveryUriString);
            }
        }

        #region Implicit _UAApplicationElement Members
        // COM display text. It is the discovery URI, the same value ToString returns.
        string _UAApplicationElement.DisplayString
        {
            get { return ToString(); }
        }

        string _UAApplicationElement.ApplicationName
        {
            get { return ApplicationName; }
            // Null from a COM caller becomes an empty string, so the public setter's contract
            // never throws on this path.
            set { ApplicationName = value ?? string.Empty; }
        }

        string _UAApplicationElement.ApplicationUriString
        {
            get { return ApplicationUriString; }
            // Null is mapped to an empty string, as with the other COM-facing setters.
            set { ApplicationUriString = value ?? string.Empty; }
        }

        string _UAApplicationElement.DiscoveryProfileUriString
        {
            get { return DiscoveryProfileUriString; }
            // Null is mapped to an empty string before the contracted public setter runs.
            set { DiscoveryProfileUriString = value ?? string.Empty; }
        }

        string _UAApplicationElement.DiscoveryUriString
        {
            get { return DiscoveryUriString; }
            // Null becomes an empty string, which is also what ToString and the collection key
            // will then return.
            set { DiscoveryUriString = value ?? string.Empty; }
        }

        string _UAApplicationElement.GatewayServerUriString
        {
            get { return GatewayServerUriString; }
            // Null is mapped to an empty string.
            set { GatewayServerUriString = value ?? string.Empty; }
        }

        string _UAApplicationElement.ProductUriString
        {
            get { return ProductUriString; }
            // Null is mapped to an empty string, which leaves IsValidServer false.
            set { ProductUriString = value ?? string.Empty; }
        }
        #endregion Implicit _UAApplicationElement Members
        
        // Compares all six strings with string.Equals, which is ordinal and case-sensitive, plus
        // the application type. For example, two elements that differ only in the case of the
        // discovery URI are not equal.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAApplicationElement other)
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(other != null, "other");

            return
                string.Equals(ProductUriString, other.ProductUriString)
                    && string.Equals(GatewayServerUriString, other.GatewayServerUriString)
                    && string.Equals(DiscoveryUriString, other.DiscoveryUriString)
                    && string.Equals(DiscoveryProfileUriString, other.DiscoveryProfileUriString)
                    && string.Equals(ApplicationUriString, other.ApplicationUriString)
                    && ApplicationType == other.ApplicationType && string.Equals(ApplicationName, other.ApplicationName);
        }

        public override bool Equals(object obj)
        {
            // Null is never equal to an instance.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact runtime type match is required, so an instance of a derived class never
            // equals a base instance, even with identical values.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((UAApplicationElement) obj);
        }

        // Combines the same seven values that Equals compares, so equal elements produce equal
        // hash codes. Changing any property changes the hash, so an element used as a hash key
        // must not be mutated.
        public override int GetHashCode()
        {
            // The repeated multiplication by 397 overflows int; unchecked lets the value wrap
            // around instead of throwing.
            unchecked
            {
                var hashCode = ProductUriString.GetHashCode();
                hashCode = (hashCode*397) ^ GatewayServerUriString.GetHashCode();
                hashCode = (hashCode*397) ^ DiscoveryUriString.GetHashCode();
                hashCode = (hashCode*397) ^ DiscoveryProfileUriString.GetHashCode();
                hashCode = (hashCode*397) ^ ApplicationUriString.GetHashCode();
                // The enum's numeric value is mixed in directly, because the enum itself has no
                // string hash.
                hashCode = (hashCode*397) ^ (int) ApplicationType;
                hashCode = (hashCode*397) ^ ApplicationName.GetHashCode();
                return hashCode;
            }
        }

        // COM-facing GetType that returns the runtime type of the instance.
        Type _UAApplicationElement.GetType()
        {
            return GetType();
        }

        [NotNull]
        public override string ToString()
        {
            // Only the discovery URI is returned, so two elements with the same discovery URI
            // display identically even when their other fields differ.
            return DiscoveryUriString;
        }

        [SecuritySafeCritical]
        private static UAApplicationTypes ApplicationTypeFromSdk(ApplicationType sdkApplicationType)
        {
            // Translates the SDK enum into this library's enum. ClientAndServer becomes
            // ClientOrServer, and any other SDK value becomes None.
            switch (sdkApplicationType)
            {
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

        [NotNull]
        [SecuritySafeCritical]
        private static string ApplicationNameFromSdk([CanBeNull] LocalizedText sdkApplicationName)
        {
            // A null LocalizedText or a null Text both yield an empty string, which keeps the name
            // non-null for the constructor contract.
            string name = null;
            if (sdkApplicationName != null)
            {
                name = sdkApplicationName.Text;
            }
            return name ?? string.Empty;
        }
        
        [CanBeNull]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static implicit operator UAEndpointDescriptor([CanBeNull] UAApplicationElement applicationElement)
        {
            // Null-conditional call, so a null element converts to a null descriptor rather than
            // throwing.
            return applicationElement?.ToUAEndpointDescriptor();
        }

        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor ToUAEndpointDescriptor()
        {
            // The cast passes this object as IUAApplicationElement, so the descriptor constructor
            // taking that interface is the one chosen.
            return new UAEndpointDescriptor((IUAApplicationElement)this);
        }

        public static bool operator ==([CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            // The static object.Equals returns true when both operands are null or the same
            // reference, false when only one is null, and otherwise calls the overridden
            // Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            // Exact negation of ==, so null handling matches.
            return !Equals(left, right);
        }
    }
}
