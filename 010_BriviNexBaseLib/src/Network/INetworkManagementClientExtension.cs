using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Extension methods for <see cref="INetworkManagementClient"/>.
    /// </summary>
    [ComVisible(false)]
    public static class INetworkManagementClientExtension
    {
        #region Public Extension Methods

        /// <summary>
        /// Enumerates the domains.
        /// </summary>
        /// <param name="client">
        /// See <see cref="INetworkManagementClient"/>.
        /// </param>
        /// <returns>
        /// Returns <see cref="IEnumerable{ServerInfo}"/> class.
        /// </returns>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static IEnumerable<ServerInfo> DomainEnum([NotNull] this INetworkManagementClient client)
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.EnsuresNotNullResult<IEnumerable<ServerInfo>>();

            // A null domain is passed, leaving the scope of the enumeration to the client.
            return client.ServerEnum(ServerTypes.DomainEnum, null);
        }

        /// <summary>
        /// Extension method that lists the servers in the given domain.
        /// </summary>
        /// <param name="client">
        /// See <see cref="INetworkManagementClient"/>.
        /// </param>
        /// <param name="domain">
        /// The domain name.
        /// </param>
        /// <returns>
        /// Returns <see cref="IEnumerable{ServerInfo}"/> class.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static IEnumerable<ServerInfo> ServerEnum([NotNull] this INetworkManagementClient client, [CanBeNull] string domain)
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.EnsuresNotNullResult<IEnumerable<ServerInfo>>();

            // A null domain is passed through unchanged to the client.
            return client.ServerEnum(ServerTypes.ServerEnum, domain);
        }

        /// <summary>
        /// Extension method that lists the servers in all domains.
        /// </summary>
        /// <param name="client">
        /// See <see cref="INetworkManagementClient"/>.
        /// </param>
        /// <returns>
        /// Returns <see cref="IEnumerable{ServerInfo}"/> class.
        /// </returns>
        [NotNull]
        public static IEnumerable<ServerInfo> ServerEnumAllDomains([NotNull] this INetworkManagementClient client)
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.EnsuresNotNullResult<IEnumerable<ServerInfo>>();

            // Queries servers once per domain returned by DomainEnum; the lazy Concat chain means
            // nothing is enumerated until the result is iterated, and each iteration repeats every
            // query.
            return client.DomainEnum().Aggregate(
                Enumerable.Empty<ServerInfo>(),
                (current, serverInfoDomain) => current.Concat(client.ServerEnum(serverInfoDomain.Name)));
        }

        #endregion
    }
}
