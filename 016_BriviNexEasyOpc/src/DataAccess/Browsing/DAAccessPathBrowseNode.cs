/*
 * Represents one OPC-DA access path within a browsed node by pairing it with the server descriptor
 * and node descriptor it came from. The constructor rejects null for all three values, and because
 * the setters are private the values cannot change after construction. ToString shows only the
 * access path, and a Code Contracts invariant restates that none of the three properties is null.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.EasyOpc.DataAccess.Browsing
{


/// <summary>
/// A combination of server descriptor, node descriptor, and access path: an OPC-DA access path within a node.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
[Designable]
public class DAAccessPathBrowseNode : IDAAccessPathBrowseNode
{
	/// <summary>
    /// Constructs instance of this object.
	/// </summary>
    public DAAccessPathBrowseNode(
        [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] string accessPath
    )
    {
        // All three checks run before any property is assigned, so an argument failure leaves no
        // half-built instance.
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(accessPath, nameof(accessPath));

        // Private setters mean these assignments are the only place the values are set.
        ServerDescriptor = serverDescriptor;
        NodeDescriptor = nodeDescriptor;
        AccessPath = accessPath;
    }

	/// <summary>
	/// Gets the OPC-DA node descriptor.
	/// </summary>
	[Description("Gets the OPC-DA node descriptor.")]
	[NotNull]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
		Justification = "ExpandableObjectConverter does not provide value for NodeDescriptor until it is" +
		" non-null, so we cannot set the DefaultValue for it.")]
	public DANodeDescriptor NodeDescriptor { [DebuggerStepThrough] get; private set; }

	/// <summary>
	/// Gets the OPC server descriptor.
	/// </summary>
	[Description("Gets the OPC server descriptor.")]
	[NotNull]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
		Justification = "ExpandableObjectConverter does not provide value for ServerDescriptor until it is" +
		" non-null, so we cannot set the DefaultValue for it.")]
	public ServerDescriptor ServerDescriptor { [DebuggerStepThrough] get; private set; }

	/// <summary>
	/// Gets the access path.
	/// </summary>
	[Description("Gets the access path.")]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
		Justification="ExpandableObjectConverter does not provide value for NodeDescriptor until it is non-null,"+
		" so we cannot set the DefaultValue for it.")]
	public string AccessPath { [DebuggerStepThrough] get; private set; }

	/// <summary>
	/// See base.
	/// </summary>
	public override string ToString()
	{
		// Shows only the access path, so two nodes with equal paths on different servers or nodes
		// display the same text.
		return this.AccessPath;
	}

	#region Invariant

	/// <summary>
	/// Invariant checked by Code Contracts when runtime checking is enabled; it mirrors the
	/// constructor's non-null requirements.
	/// </summary>
	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		Contract.Invariant(this.NodeDescriptor != null);
		Contract.Invariant(ServerDescriptor != null);
		Contract.Invariant(AccessPath != null);
	}

	#endregion Invariant
}
}
