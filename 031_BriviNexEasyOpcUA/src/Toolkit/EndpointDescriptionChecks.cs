using System;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Enum EndpointDescriptionChecks

    /// <summary>
    /// Specifies checks to be performed on an endpoint description.
    /// </summary>
    [Flags]
    enum EndpointDescriptionChecks
    {
        /// <summary>
        /// No checks to be performed.
        /// </summary>
        /// <remarks>
        /// A workaround is required for the OPC-UA .NET SDK in certain cases.
        /// <para>
        /// There is a situation where EndpointUrl is empty. Specifically,
        /// DiscoveryClient.FindServers(), then parsing endpoint URLs from the ApplicationDescription objects, then
        /// AttributesEndpointProvider on one of those URLs.
        /// </para>
        /// <para>
        /// Another case is when the server specifies host name(s) for ApplicationUri that are not reachable from the
        /// client. Still, we want to use the endpoint.
        /// </para>
        /// </remarks>
        None = 0x0,

        /// <summary>
        /// Requires that the requested endpoint URL matches the ProductUri of the endpoint description.
        /// </summary>
        EndpointUrl = 0x00000001,

        /// <summary>
        /// Requires that the server application matches the SDK's ApplicationName.
        /// </summary>
        ServerApplication = 0x00000002,

        /// <summary>
        /// Requires that the credentials cached in the certificate store match the server certificate.
        /// </summary>
        ServerCertificate = 0x00000004,

        /// <summary>
        /// Requires an encrypted connection.
        /// </summary>
        SecurityMode = 0x00000008,

        /// <summary>
        /// Requires that the SecurityPolicyUri matches global settings for the client.
        /// </summary>
        SecurityPolicyUri = 0x00000010,

        /// <summary>
        /// Requires that UserIdentityTokens matches global settings for the client.
        /// </summary>
        UserIdentityTokens = 0x00000020,

        /// <summary>
        /// Requires that TransportProfileUri matches global settings for the client.
        /// </summary>
        TransportProfileUri = 0x00000040,

        /// <summary>
        /// When checking the server certificate, require that it match the hostname
        /// </summary>
        HostMatchCertificate = 0x00000100,

        /// <summary>
        /// Requires that the endpoints can be discovered at DiscoveryUrl of the ApplicationDescription at ApplicationUri of the endpoint description.
        /// </summary>
        ValidDiscoveryUrls = 0x00000200,

        /// <summary>
        /// Performs full checking for the endpoint URL - matches both the hostname and path part
        /// </summary>
        StrictUrlMatch = 0x00010000,

        /// <summary>
        /// Use all possible checks to verify the endpoint description properties.
        /// </summary>
        All = ValidDiscoveryUrls | EndpointUrl | SecurityMode | SecurityPolicyUri | ServerApplication | ServerCertificate |
            UserIdentityTokens | TransportProfileUri | HostMatchCertificate | StrictUrlMatch,
    }

    #endregion
}
