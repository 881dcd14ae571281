using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BriviNex.BaseLib.Network
{
    public partial class SimulatedNetworkManagementClient
    {
        #region INetworkManagementClient Members

        /// <summary>
        /// Enumerates the simulated domains, or the simulated servers of a domain (of the primary domain when
        /// no domain is given).
        /// </summary>
        public IEnumerable<ServerInfo> ServerEnum(ServerTypes serverTypes, string domain)
        {
            if (serverTypes == ServerTypes.DomainEnum)
                return Domains.ToList();

            Collection<ServerInfo> servers;
            if (ServersDictionary.TryGetValue(domain ?? PrimaryDomainName, out servers))
                return servers.ToList();
            return Enumerable.Empty<ServerInfo>();
        }

        #endregion
    } // SimulatedNetworkManagementClient
} // BriviNex.BaseLib.Network
