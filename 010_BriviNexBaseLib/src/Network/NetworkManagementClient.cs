using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Client for network management functions.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    ComVisible(false)]
    public class NetworkManagementClient : INetworkManagementClient
    {
        #region Public Properties

        /// <summary>
        /// The single (shared) instance.
        /// </summary>
        [NotNull]
        public static NetworkManagementClient SharedInstance
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkManagementClient>();
                // Lazy with default mode is thread-safe, so all threads receive the same instance,
                // created on first access.
                return LazySharedInstance.Value;
            }
        }

        #endregion

        #region INetworkManagementClient Members

        public IEnumerable<ServerInfo> ServerEnum(ServerTypes serverTypes, string domain)
        {
            // The enum value is cast to uint because the underlying enumeration takes the server
            // type bits as an unsigned number.
            return NetworkEnum.GetServerInfos((uint)serverTypes, domain);
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ClassInvariant()
        {
            Contract.Invariant(LazySharedInstance != null);
        }

        #endregion

        #region Private Static Fields

        [NotNull]
        private static readonly Lazy<NetworkManagementClient> LazySharedInstance = new Lazy<NetworkManagementClient>();

        #endregion
    }
}
