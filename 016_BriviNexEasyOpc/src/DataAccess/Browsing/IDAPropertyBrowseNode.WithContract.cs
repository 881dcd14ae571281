/*
 * Declares the read-only view of a browsed OPC-DA property: its server, node and property
 * descriptors and its property element. A Code Contracts contract class attaches non-null
 * postconditions to the descriptor getters.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.AddressSpace;


namespace BriviNex.EasyOpc.DataAccess.Browsing
{
/// <summary>
/// The contract class named here supplies the postconditions that Code Contracts applies to every
/// implementation.
/// </summary>
[ContractClass(typeof(IDAPropertyBrowseNodeContract))]
public interface IDAPropertyBrowseNode
{
	[NotNull]
	DANodeDescriptor NodeDescriptor { get; }

    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [NotNull]
    DAPropertyDescriptor PropertyDescriptor { get; }

    /// <summary>
    /// Returns the property element.
    /// </summary>
    /// <value>The property element.</value>
    [NotNull]
    DAPropertyElement PropertyElement { get; }

	/// <summary>
	/// Gets the OPC server descriptor (which does not necessarily match the one in <see cref="NodeDescriptor"/>.
	/// </summary>
	[NotNull]
	ServerDescriptor ServerDescriptor { get; }
}


/// <summary>
/// Never instantiated; its getters only declare postconditions, and the default(...) return values
/// are placeholders that let it compile.
/// </summary>
[ContractClassFor(typeof(IDAPropertyBrowseNode))]
internal abstract class IDAPropertyBrowseNodeContract : IDAPropertyBrowseNode
{
    public DANodeDescriptor NodeDescriptor
    {
        get
        {
            // Postcondition: every implementation must return a non-null node descriptor.
            ContractUtils.EnsuresNotNullResult<DANodeDescriptor>();
            return default(DANodeDescriptor);
        }
    }

    public DAPropertyDescriptor PropertyDescriptor
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<DAPropertyDescriptor>();
            return default(DAPropertyDescriptor);
        }
    }

    /// <summary>
    /// Left abstract, so no postcondition is declared for this getter here.
    /// </summary>
    public abstract DAPropertyElement PropertyElement { get; }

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
