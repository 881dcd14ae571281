using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Opc.Ua;
using System.ComponentModel;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using UAApplicationDescription = Opc.Ua.ApplicationDescription;
using UAApplicationType = Opc.Ua.ApplicationType;
using BriviNex.EasyOpc.UA.Extensions;


namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// OPC-UA application element.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    [System.Serializable]
    [Designable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class UAApplicationElement
    {
        #region // Constructors
        //
        // Constructors
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAApplicationElement"/>.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public UAApplicationElement()
            : this("")
        {
        }

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAApplicationElement"/>.
        /// </summary>
        /// <param name="discoveryUriString">A URL that can be used to read application information.
        /// </param>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAApplicationElement([NotNull] string discoveryUriString)
            : this(UAApplicationTypes.Server, discoveryUriString, "", "", "")
        {
            // This check runs after the chained constructor, which already rejects a null
            // discovery URI.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAApplicationElement"/>.
        /// </summary>
        /// <param name="applicationType">The type of application.</param>
        /// <param name="discoveryUriString">A URL that can be used to read application information.
        /// </param>
        /// <param name="applicationName">A descriptive name for the the application (not necessarily unique).</param>
        /// <param name="productUriString">A unique identifier for the product.</param>
        /// <param name="applicationUriString">A unique identifier for the application instance.</param>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAApplicationElement(UAApplicationTypes applicationType,
            [NotNull] string discoveryUriString,
            [NotNull] string applicationName,
            [NotNull] string productUriString,
            [NotNull] string applicationUriString)
            : this(applicationType, discoveryUriString, applicationName, productUriString, applicationUriString, "", "")
        {
            // These checks repeat those of the seven-argument constructor, which runs first.
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(applicationName, "applicationName");
            ContractUtils.RequiresNotNull(productUriString, "productUriString");
            ContractUtils.RequiresNotNull(applicationUriString, "applicationUriString");
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAApplicationElement"/>.
        /// </summary>
        /// <param name="applicationType">The type of application.</param>
        /// <param name="discoveryUriString">A URL that can be used to read application information.
        /// </param>
        /// <param name="applicationName">A descriptive name for the the application (not necessarily unique).</param>
        /// <param name="productUriString">A unique identifier for the product.</param>
        /// <param name="applicationUriString">A unique identifier for the application instance.</param>
        /// <param name="discoveryProfileUriString">A URI that identifies the discovery profile supported by
        /// the URLs provided.</param>
        /// <param name="gatewayServerUriString">The URI of the Gateway Server (if any).</param>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAApplicationElement(UAApplicationTypes applicationType,
            [NotNull] string discoveryUriString,
            [NotNull] string applicationName,
            [NotNull] string productUriString,
            [NotNull] string applicationUriString,
            [NotNull] string discoveryProfileUriString,
            [NotNull] string gatewayServerUriString)
        {
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(applicationName, "applicationName");
            ContractUtils.RequiresNotNull(productUriString, "productUriString");
            ContractUtils.RequiresNotNull(applicationUriString, "applicationUriString");
            ContractUtils.RequiresNotNull(discoveryProfileUriString, "discoveryProfileUriString");
            ContractUtils.RequiresNotNull(gatewayServerUriString, "gatewayServerUriString");

            // The public setters are assigned directly with no validation, so after construction
            // the invariant depends on callers never setting them to null.
            DiscoveryUriString = discoveryUriString;
            ApplicationName = applicationName;
            ProductUriString = productUriString;
            ApplicationUriString = applicationUriString;
            // The application type is not validated, so any enum value is accepted.
            ApplicationType = applicationType;
            DiscoveryProfileUriString = discoveryProfileUriString;
            GatewayServerUriString = gatewayServerUriString;
        }


        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UAApplicationElement([NotNull] string discoveryUriString, [NotNull] UAApplicationDescription sdkApplicationDescription)
        {
            ContractUtils.RequiresNotNull(discoveryUriString, "discoveryUriString");
            ContractUtils.RequiresNotNull(sdkApplicationDescription, "sdkApplicationDescription");

            // The discovery URI and the SDK description are taken over; missing strings become empty.
            DiscoveryUriString = discoveryUriString;

            ProductUriString = sdkApplicationDescription.ProductUri ?? "";
            GatewayServerUriString = sdkApplicationDescription.GatewayServerUri ?? "";
            ApplicationName = (sdkApplicationDescription.ApplicationName == null)
                ? "" : (sdkApplicationDescription.ApplicationName.Text ?? "");
            ApplicationUriString = sdkApplicationDescription.ApplicationUri ?? "";
            // Each SDK type maps to its own type and ClientAndServer to ClientOrServer; any other
            // value gives None.
            UAApplicationType sdkApplicationType = sdkApplicationDescription.ApplicationType;
            ApplicationType = (sdkApplicationType == UAApplicationType.Server) ? UAApplicationTypes.Server
                : (sdkApplicationType == UAApplicationType.Client) ? UAApplicationTypes.Client
                : (sdkApplicationType == UAApplicationType.ClientAndServer) ? UAApplicationTypes.ClientOrServer
                : (sdkApplicationType == UAApplicationType.DiscoveryServer) ? UAApplicationTypes.DiscoveryServer
                : UAApplicationTypes.None;
            DiscoveryProfileUriString = sdkApplicationDescription.DiscoveryProfileUri ?? "";
        }
        #endregion


        #region // Operators
        //
        // Operators
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a value indicating whether two <see cref="UAApplicationElement"/> objects are equal.
        /// </summary>
        /// <param name="left">The first structure to compare.</param>
        /// <param name="right">The second structure to compare.</param>
        /// <returns>
        /// true if the objects are considered equal; false if they are not.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator ==([CanBeNull] UAApplicationElement left,
            [CanBeNull] UAApplicationElement right)
        {
            // object.Equals treats two nulls as equal and one null as unequal, then calls the
            // overridden Equals.
            return object.Equals(left, right);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a value indicating whether two <see cref="UAApplicationElement"/> objects are not equal.
        /// </summary>
        /// <param name="left">The first structure to compare.</param>
        /// <param name="right">The second structure to compare.</param>
        /// <returns>
        /// true if objects are considered not equal; false if they are.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator !=([CanBeNull] UAApplicationElement left,
            [CanBeNull] UAApplicationElement right)
        {
            return !object.Equals(left, right);
        }
        #endregion


        #region // Properties
        //
        // Properties
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets a descriptive name for the application.
        /// </summary>
        /// <remarks>
        /// <p>
        /// UA attribute: ApplicationDescription.ApplicationName.Text
        /// </p>
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [Description("A descriptive name for the the application (not necessarily unique).")]
        public string ApplicationName { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets application type.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.ApplicationType
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [Description("The type of application.")]
        public UAApplicationTypes ApplicationType { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets a unique identifier for the application instance.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.ApplicationUri
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the application instance.")]
        public string ApplicationUriString { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets the URI that identifies the type of discovery server.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.DiscoveryProfileUri
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        public string DiscoveryProfileUriString { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets a discovery URL that can be used to reach the application.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.DiscoveryUrls[]
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The URL that can be used to reach the application, using discovery.")]
        public string DiscoveryUriString { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets a URI that identifies the Gateway Server.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.GatewayServerUri
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The URI of the Gateway Server.")]
        public string GatewayServerUriString { get; set; }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets a value indicating whether this application element describes a valid server application.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        [System.ComponentModel.Category("Classification")]
        [DefaultValue(false)]
        [Description("Determines whether this application element describes a valid server application.")]
        public bool IsValidServer
        {
            get
            {
                // All three strings must be non-empty and the type must pass IsServer, so an
                // element made only from a discovery URI is never a valid server.
                return !string.IsNullOrEmpty(this.ProductUriString) &&
                    this.ApplicationType.IsServer() &&
                    !string.IsNullOrEmpty(this.ApplicationName) &&
                    !string.IsNullOrEmpty(this.DiscoveryUriString);
            }
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets or sets a unique identifier for the product.
        /// </summary>
        /// <remarks>
        /// UA attribute: ApplicationDescription.ProductUri
        /// </remarks>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A unique identifier for the product.")]
        public string ProductUriString { get; set; }
        #endregion


        #region // Invariants
        //
        // Invariants
        //

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // These invariants hold after construction, but the auto-property setters carry no
            // check, so a later null assignment can break them.
            Contract.Invariant(DiscoveryUriString != null);
            Contract.Invariant(ApplicationName != null);
            Contract.Invariant(ApplicationUriString != null);
            Contract.Invariant(DiscoveryProfileUriString != null);
            Contract.Invariant(GatewayServerUriString != null);
            Contract.Invariant(ProductUriString != null);
        }
        #endregion
    }
}
