/*
 * Declares a read-only view of information gathered about a discovered OPC application: its name,
 * its type flags, and URI strings for the application instance, the product, the discovery
 * endpoint, the discovery profile and a gateway server. The interface is not COM visible. The
 * COM-visible _UAApplicationElement exposes the same values with setters, plus IsValidServer and a
 * conversion to an endpoint descriptor. The ContractClass attribute ties this interface to a
 * separate contract class.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Discovery
{
    #region Interface IUAApplicationElement

    /// <summary>
    /// Provides read access to information gathered about an OPC application.
    /// </summary>
    [ContractClass(typeof(IUAApplicationElementContract))]
    [ComVisible(false)]
    public interface IUAApplicationElement
    {
        #region Documentation
        [Description("A descriptive name for the the application (not necessarily unique).")]
        #endregion
        [NotNull]
        string ApplicationName { get; }

        #region Documentation
        /// <summary>
        /// ApplicationType is a flags value, so test single bits with a mask rather than by
        /// equality; for example, ClientOrServer is Server | Client = 1 | 2 = 3, and it has both
        /// bits set.
        /// </summary>
        [Description("The type of application.")]
        #endregion
        UAApplicationTypes ApplicationType { get; }

        #region Documentation
        /// <summary>
        /// The URIs are exposed as plain strings, which is why CA1056 is suppressed on each one.
        /// The NotNull annotation tells callers they need not check for null.
        /// </summary>
        [Description("A unique identifier for the application instance.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string ApplicationUriString { get; }

        [NotNull]
        #region Documentation
        [Description("A URI that identifies the discovery profile supported by the URLs provided.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryProfileUriString { get; }

        #region Documentation
        [Description("The URL that can be used to reach the application, using discovery.")]
        #endregion
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string DiscoveryUriString { get; }

        [NotNull]
        #region Documentation
        [Description("The URI of the Gateway Server.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string GatewayServerUriString { get; }

        #region Documentation
        [Description("A unique identifier for the product.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string ProductUriString { get; }
    }
    #endregion
}
