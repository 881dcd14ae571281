using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Declares that every ServerEnum implementation returns a non-null sequence; the body itself
    /// is never run.
    /// </summary>
    [ContractClassFor(typeof(INetworkManagementClient))]
    internal abstract class INetworkManagementClientContract : INetworkManagementClient
    {
        #region INetworkManagementClient Members

        public IEnumerable<ServerInfo> ServerEnum(ServerTypes serverTypes, string domain)
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<ServerInfo>>();

            return default(IEnumerable<ServerInfo>);
        }

        #endregion
    }
}
