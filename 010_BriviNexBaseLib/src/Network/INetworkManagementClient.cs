namespace BriviNex.BaseLib.Network
{
  using System.Collections.Generic;
  using System.Diagnostics.Contracts;
  using System.Runtime.InteropServices;

  using JetBrains.Annotations;

  /// <summary>
  /// Defines a standard interface for a network management client.
  /// </summary>
  [ComVisible(false), ContractClass(typeof(INetworkManagementClientContract))]
  public interface INetworkManagementClient
  {
    /// <summary>
    /// Enumerates servers on the network.
    /// </summary>
    /// <param name="serverTypes">Server types.</param>
    /// <param name="domain">The domain.</param>
    /// <returns>
    /// An <see cref="T:System.Collections.Generic.IEnumerable`1" /> of server information objects.
    /// </returns>
    [NotNull]
    IEnumerable<ServerInfo> ServerEnum(ServerTypes serverTypes, [CanBeNull] string domain);
  }
}
