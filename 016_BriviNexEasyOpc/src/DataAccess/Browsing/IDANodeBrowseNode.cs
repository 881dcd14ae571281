using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.AddressSpace;


namespace BriviNex.EasyOpc.DataAccess.Browsing
{
/// <summary>
/// Interface to an immutable combination of server descriptor, node descriptor, and potentially a node element,
/// that is, an OPC-DA node which was browsed (as opposed to a potential node which does not necessarily exist in the OPC-DA server).
/// </summary>
[ContractClass(typeof(IDANodeBrowseNodeContract))]
public interface IDANodeBrowseNode
{
	/// <summary>
	/// Gets the OPC-DA node descriptor.
	/// </summary>
	[NotNull]
	DANodeDescriptor NodeDescriptor { get; }

    /// <summary>
    /// Gets the information about the OPC-DA node.
    /// </summary>
    [NotNull]
    DANodeElement NodeElement { get; }

	/// <summary>
	/// Gets the OPC server descriptor (which does not necessarily match the one in <see cref="NodeDescriptor"/>.
	/// </summary>
	[NotNull]
	ServerDescriptor ServerDescriptor { get; }
}


/// <summary>
/// This contract class is never instantiated; the Code Contracts rewriter only reads the
/// postconditions in its members.
/// </summary>
[ContractClassFor(typeof(IDANodeBrowseNode))]
internal abstract class IDANodeBrowseNodeContract : IDANodeBrowseNode
{
    public DANodeDescriptor NodeDescriptor
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<DANodeDescriptor>();
            return default(DANodeDescriptor);
        }
    }

    /// <summary>
    /// It is left abstract because this class states no postcondition for the node element.
    /// </summary>
    public abstract DANodeElement NodeElement { get; }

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
