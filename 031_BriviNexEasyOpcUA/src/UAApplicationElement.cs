using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.Toolkit;
using BriviNex.EasyOpc.UA.Toolkit.Model;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents an OPC-UA application element.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable()]
    [Designable]
    public class UAApplicationElement
    {
        private string _applicationName;
        private string _applicationUriString;
        private string _discoveryProfileUriString;
        private string _discoveryUriString;
        private string _gatewayServerUriString;
        private string _productUriString;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAApplicationElement"/> class.
        /// </summary>
        public UAApplicationElement() : this("")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAApplicationElement"/> class.
        /// </summary>
        /// <param name="discoveryUriString">Discovery endpoint URI string.</param>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="discoveryUriString"/> is <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAApplicationElement([NotNull] string discoveryUriString)
            : this(UAApplicationTypes.Server, discoveryUriString, "", "", "")
        {
#pragma warning disable 612
            // Runs only after the chained constructor, which already checks the same argument.
            ValueValidation.ValidateNotNull(discoveryUriString, "discoveryUriString");
#pragma warning restore 612
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAApplicationElement"/> class.
        /// </summary>
        /// <param name="applicationType">The application type.</param>
        /// <param name="discoveryUriString">The application discovery URI.</param>
        /// <param name="applicationName">The name of the application.</param>
        /// <param name="productUriString">The product URI string.</param>
        /// <param name="applicationUriString">The application URI string.</param>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="discoveryUriString"/> or <paramref name="applicationName"/> or
        /// <paramref name="productUriString"/> or <paramref name="applicationUriString"/> is <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAApplicationElement(UAApplicationTypes applicationType, [NotNull] string discoveryUriString,
            [NotNull] string applicationName, [NotNull] string productUriString, [NotNull] string applicationUriString)
            : this(applicationType, discoveryUriString, applicationName, productUriString, applicationUriString, "", "")
        {
#pragma warning disable 612
            // Runs only after the chained constructor, which already checks these arguments.
            ValueValidation.ValidateNotNull(discoveryUriString, "discoveryUriString");
            ValueValidation.ValidateNotNull(applicationName, "applicationName");
            ValueValidation.ValidateNotNull(productUriString, "productUriString");
            ValueValidation.ValidateNotNull(applicationUriString, "applicationUriString");
#pragma warning restore 612
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.UA.UAApplicationElement"/> class.
        /// </summary>
        /// <param name="applicationType">The application type.</param>
        /// <param name="applicationName">The name of the application.</param>
        /// <param name="productUriString">The product URI string.</param>
        /// <param name="applicationUriString">The application URI string.</param>
        /// <param name="discoveryProfileUriString">The discovery profile URI string.</param>
        /// <param name="gatewayServerUriString">The gateway server URI string.</param>
        /// <param name="discoveryUriString">The application discovery URI.</param>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="discoveryUriString"/> or <paramref name="applicationName"/> or
        /// <paramref name="productUriString"/> or <paramref name="applicationUriString"/>
        /// or <paramref name="discoveryProfileUriString"/> or <paramref name="gatewayServerUriString"/> is <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAApplicationElement(UAApplicationTypes applicationType, [NotNull] string discoveryUriString,
            [NotNull] string applicationName, [NotNull] string productUriString, [NotNull] string applicationUriString,
            [NotNull] string discoveryProfileUriString, [NotNull] string gatewayServerUriString)
        {
#pragma warning disable 612
            ValueValidation.ValidateNotNull(discoveryUriString, "discoveryUriString");
            ValueValidation.ValidateNotNull(applicationName, "applicationName");
            ValueValidation.ValidateNotNull(productUriString, "productUriString");
            ValueValidation.ValidateNotNull(applicationUriString, "applicationUriString");
            ValueValidation.ValidateNotNull(discoveryProfileUriString, "discoveryProfileUriString");
            ValueValidation.ValidateNotNull(gatewayServerUriString, "gatewayServerUriString");
#pragma warning restore 612

            // Arguments were checked above, so every string property starts non-null.
            ApplicationType = applicationType;
            DiscoveryUriString = discoveryUriString;
            ApplicationName = applicationName;
            ProductUriString = productUriString;
            ApplicationUriString = applicationUriString;
            DiscoveryProfileUriString = discoveryProfileUriString;
            GatewayServerUriString = gatewayServerUriString;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAApplicationElement"/> class.
        /// </summary>
        /// <param name="discoveryUriString">Discovery URI string.</param>
        /// <param name="sdkApplicationDescription">The SDK application description.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UAApplicationElement(
            [NotNull] string discoveryUriString, [NotNull] Opc.Ua.ApplicationDescription sdkApplicationDescription)
        {
            // This internal constructor does no argument validation. It relies on its caller for
            // non-null inputs and normalizes every SDK string that may be null.
            DiscoveryUriString = discoveryUriString;

            // A missing LocalizedText and a LocalizedText with null Text both end up as "".
            string applicationName = null;
            Opc.Ua.LocalizedText applicationNameText = sdkApplicationDescription.ApplicationName;
            if (applicationNameText != null)
                applicationName = applicationNameText.Text ?? "";

            ApplicationName = applicationName ?? "";

            // ClientAndServer maps to ClientOrServer. Any SDK value not listed becomes None, not
            // an exception.
            switch (sdkApplicationDescription.ApplicationType)
            {
                case Opc.Ua.ApplicationType.Server:
                    ApplicationType = UAApplicationTypes.Server;
                    break;
                case Opc.Ua.ApplicationType.Client:
                    ApplicationType = UAApplicationTypes.Client;
                    break;
                case Opc.Ua.ApplicationType.ClientAndServer:
                    ApplicationType = UAApplicationTypes.ClientOrServer;
                    break;
                case Opc.Ua.ApplicationType.DiscoveryServer:
                    ApplicationType = UAApplicationTypes.DiscoveryServer;
                    break;
                default:
                    ApplicationType = UAApplicationTypes.None;
                    break;
            }

            // The SDK may leave these null. They are stored as "" to keep the NotNull contract
            // that Equals and GetHashCode depend on.
            ApplicationUriString = sdkApplicationDescription.ApplicationUri ?? "";
            DiscoveryProfileUriString = sdkApplicationDescription.DiscoveryProfileUri ?? "";
            GatewayServerUriString = sdkApplicationDescription.GatewayServerUri ?? "";
            ProductUriString = sdkApplicationDescription.ProductUri ?? "";
        }

        /// <summary>
        /// Determines whether the specified UAApplicationElement instances are considered equal.
        /// </summary>
        /// <param name="left">The first UAApplicationElement.</param>
        /// <param name="right">The second UAApplicationElement.</param>
        /// <returns>
        /// <b>true</b> if the UAApplicationElement instances are equal; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator ==([CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            // The static object.Equals handles null on either side before calling the virtual
            // Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified UAApplicationElement instances are not considered equal.
        /// </summary>
        /// <param name="left">The first UAApplicationElement.</param>
        /// <param name="right">The second UAApplicationElement.</param>
        /// <returns>
        /// <b>true</b> if the UAApplicationElement instances are inequal; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator !=([CanBeNull] UAApplicationElement left, [CanBeNull] UAApplicationElement right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Converts a given <see cref="UAApplicationElement"/> to a corresponding <see cref="UAEndpointDescriptor"/> object.
        /// </summary>
        /// <param name="applicationElement">The application element.</param>
        /// <returns>
        /// A corresponding <see cref="UAEndpointDescriptor"/> object.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [CanBeNull]
        public static implicit operator UAEndpointDescriptor([CanBeNull] UAApplicationElement applicationElement)
        {
            // Only the discovery URI is carried over, and a null element gives null.
            // ToUAEndpointDescriptor instead passes the whole element.
            if (applicationElement != null)
                return new UAEndpointDescriptor(applicationElement.DiscoveryUriString);

            return null;
        }

        /// <summary>
        /// A descriptive name for the the application (not necessarily unique).
        /// </summary>
        [Description("A descriptive name for the the application (not necessarily unique).")]
        [NotNull]
        public string ApplicationName
        {
            get { return _applicationName; }
            set
            {
                // Contract.Requires is enforced only when the Code Contracts rewriter processes
                // the build; otherwise the call compiles away. The NotNull contract then relies on
                // callers and on the constructors' own checks.
                Contract.Requires(value != null);

                _applicationName = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of application.
        /// </summary>
        /// <value>
        /// The type of application.
        /// </value>
        [Description("The type of application.")]
        public UAApplicationTypes ApplicationType { get; set; }

        /// <summary>
        /// Gets or sets the application URI string.
        /// </summary>
        /// <value>
        /// The application URI string.
        /// </value>
        [Description("A unique identifier for the application instance.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        public string ApplicationUriString
        {
            get { return _applicationUriString; }
            set
            {
                Contract.Requires(value != null);

                _applicationUriString = value;
            }
        }

        /// <summary>
        /// Gets or sets the discovery profile URI string.
        /// </summary>
        /// <value>
        /// The discovery profile URI string.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        public string DiscoveryProfileUriString
        {
            get { return _discoveryProfileUriString; }
            set
            {
                Contract.Requires(value != null);

                _discoveryProfileUriString = value;
            }
        }

        /// <summary>
        /// Gets or sets the discovery URI string.
        /// </summary>
        /// <value>
        /// The discovery URI string.
        /// </value>
        [NotNull]
        [Description("The URL that can be used to reach the application, using discovery.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        public string DiscoveryUriString
        {
            get { return _discoveryUriString; }
            set
            {
                Contract.Requires(value != null);

                _discoveryUriString = value;
            }
        }

        /// <summary>
        /// Gets or sets the gateway server URI string.
        /// </summary>
        /// <value>
        /// The gateway server URI string.
        /// </value>
        [Description("The URI of the Gateway Server.")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        public string GatewayServerUriString
        {
            get { return _gatewayServerUriString; }
            set
            {
                Contract.Requires(value != null);

                _gatewayServerUriString = value;
            }
        }

        /// <summary>
        /// Determines whether this application element describes a valid server application.
        /// </summary>
        /// <value>
        /// <b>true</b> if this application element describes a valid server application; otherwise, <b>false</b>.
        /// </value>
        [DefaultValue(false)]
        [Description("Determines whether this application element describes a valid server application.")]
        [Category("Classification")]
        public bool IsValidServer
        {
            get
            {
                // All four conditions must hold. With an empty product URI, a non-server type, an
                // empty name or an empty discovery URI, the element is not a valid server.
                // ApplicationUriString is not checked.
                return
                    !String.IsNullOrEmpty(ProductUriString) &&
                    ApplicationType.IsServer() &&
                    !String.IsNullOrEmpty(ApplicationName) &&
                    !String.IsNullOrEmpty(DiscoveryUriString);
            }
        }

        /// <summary>
        /// Gets or sets the product URI string.
        /// </summary>
        /// <value>
        /// The product URI string.
        /// </value>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the product.")]
        public string ProductUriString
        {
            get { return _productUriString; }
            set
            {
                Contract.Requires(value != null);

                _productUriString = value;
            }
        }

        /// <summary>
        /// Checks equality of this object and another one.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// <b>true</b> if <paramref name="obj"/> equals this object; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // The exact runtime type must match. An instance of a derived class never equals a
            // base instance even with identical fields.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((UAApplicationElement) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the same seven values that Equals compares, so equal elements hash alike.
            // Multiplication overflow wraps because arithmetic is unchecked by default. All fields
            // are mutable, so changing one while the element is a hash key makes it unfindable.
            int hashCode = ProductUriString.GetHashCode();
            hashCode = (hashCode * 397) ^ GatewayServerUriString.GetHashCode();
            hashCode = (hashCode * 397) ^ DiscoveryUriString.GetHashCode();
            hashCode = (hashCode * 397) ^ DiscoveryProfileUriString.GetHashCode();
            hashCode = (hashCode * 397) ^ ApplicationUriString.GetHashCode();
            hashCode = (hashCode * 397) ^ (int) ApplicationType;
            hashCode = (hashCode * 397) ^ ApplicationName.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // Only the discovery URI is shown, so elements that differ in other fields print
            // alike.
            return DiscoveryUriString;
        }

        /// <summary>
        /// Converts this instance to the equivalent <see cref="UAEndpointDescriptor"/> instance.
        /// </summary>
        /// <returns>The equivalent <see cref="UAEndpointDescriptor"/> to this instance.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public UAEndpointDescriptor ToUAEndpointDescriptor()
        {
            return new UAEndpointDescriptor(this);
        }

        /// <summary>
        /// Checks equality with another object of the same type.
        /// </summary>
        /// <param name="other">Another object of the same type that this one is compared to.</param>
        /// <returns>
        /// <b>true</b> if objects are equal; otherwise, <b>false</b>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAApplicationElement other)
        {
#pragma warning disable 612
            // Callers reach this only through Equals(object), which has already excluded null and
            // type mismatches.
            ValueValidation.ValidateNotNull(other, "other");
#pragma warning restore 612

            // Note: case-sensitive comparison.
            return string.Equals(ProductUriString, other.ProductUriString) &&
                   string.Equals(GatewayServerUriString, other.GatewayServerUriString) &&
                   string.Equals(DiscoveryUriString, other.DiscoveryUriString) &&
                   string.Equals(DiscoveryProfileUriString, other.DiscoveryProfileUriString) &&
                   string.Equals(ApplicationUriString, other.ApplicationUriString) &&
                   ApplicationType == other.ApplicationType &&
                   string.Equals(ApplicationName, other.ApplicationName);
        }
    }
}
