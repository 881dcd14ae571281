using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.EasyOpc.DataAccess.Browsing
{


/// <summary>
/// Interface of an immutable combination of server descriptor, node descriptor, and access path,
/// that is, an access path in a node on a server.
/// </summary>
[ContractClass(typeof(IDAAccessPathBrowseNodeContract))]
public interface IDAAccessPathBrowseNode
{
    /// <summary>
    /// Gets the OPC-DA access path.
    /// </summary>
    [NotNull]
    string AccessPath { get; }

    /// <summary>
    /// Gets the OPC-DA node descriptor.
    /// </summary>
    [NotNull]
    DANodeDescriptor NodeDescriptor { get; }

    /// <summary>
    /// Gets the OPC server descriptor.
    /// </summary>
    [NotNull]
    ServerDescriptor ServerDescriptor { get; }
}


/// <summary>
/// This contract class is never instantiated; the Code Contracts rewriter only reads the
/// postconditions in its members.
/// </summary>
[ContractClassFor(typeof(IDAAccessPathBrowseNode))]
internal abstract class IDAAccessPathBrowseNodeContract : IDAAccessPathBrowseNode
{
    public string AccessPath
    {
        get
        {
            // Every implementation must return a non-null access path.
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }
    }

    public DANodeDescriptor NodeDescriptor
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<DANodeDescriptor>();
            return default(DANodeDescriptor);
        }
    }

    public ServerDescriptor ServerDescriptor
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<ServerDescriptor>();
            return default(ServerDescriptor);
        }
    }
}
}
