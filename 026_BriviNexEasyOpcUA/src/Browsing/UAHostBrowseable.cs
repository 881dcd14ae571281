using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Network;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// Browses the hosts on which OPC-UA servers may be found: network domains as branches, and the computers
    /// of a domain (or, at the top, the local computer) as host leaves; optionally with the "any host" leaf, under
    /// which a host can be entered by name.
    /// </summary>
    [CLSCompliant(true)]
    public class UAHostBrowseable : DelegatingBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAHostBrowseable"/> class that uses the shared network
        /// management client.
        /// </summary>
        /// <param name="anyHost">Whether the "any host" leaf is added.</param>
        public UAHostBrowseable(bool anyHost)
            : this(NetworkManagementClient.SharedInstance, anyHost)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAHostBrowseable"/> class.
        /// </summary>
        /// <param name="networkManagementClient">The client that enumerates the domains and computers.</param>
        /// <param name="anyHost">Whether the "any host" leaf is added.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostBrowseable([NotNull] INetworkManagementClient networkManagementClient, bool anyHost)
            : base(CreateBaseBrowseable(networkManagementClient, anyHost))
        {
        }

        [NotNull]
        private static IBrowseable CreateBaseBrowseable([NotNull] INetworkManagementClient networkManagementClient, bool anyHost)
        {
            if (networkManagementClient == null) throw new ArgumentNullException("networkManagementClient");
            // The computers become host nodes.
            IBrowseable hostBrowseable = new HostFromComputerBrowseable(new ComputerBrowseable(networkManagementClient));
            return anyHost ? new AddAnyHostBrowseable(hostBrowseable) : hostBrowseable;
        }
    }
}
