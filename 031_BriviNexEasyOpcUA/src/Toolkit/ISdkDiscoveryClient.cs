using System;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Represents the SDK DiscoveryClient.
    /// </summary>
    interface ISdkDiscoveryClient : IDisposable
    {
        /// <summary>
        /// Returns a list of Endpoints supported by a Server and all its associated
        /// <see cref="T:ApplicationDescription"/> records.
        /// </summary>
        /// <param name="profileUris">
        /// An array of transport profiles that filter the list of endpoint descriptions returned. 
        /// </param>
        /// <returns>
        /// An <see cref="T:EndpointDescriptionCollection"/> containing the endpoint descriptions. 
        /// </returns>
        [SecuritySafeCritical]
        [NotNull]
        EndpointDescriptionCollection GetEndpoints([CanBeNull] StringCollection profileUris);

        /// <summary>
        /// Get a list of Servers that meets specific criteria. 
        /// </summary>
        /// <param name="serverUris">
        /// The list of servers uris. All returned <see cref="T:ApplicationDescription"/> objects must
        ///  meet all the specified criteria. 
        /// </param>
        /// <returns>Server applications matching the specified criteria.</returns>
        [NotNull]
        [SecuritySafeCritical]
        ApplicationDescriptionCollection FindServers([CanBeNull] StringCollection serverUris);
    }
}
