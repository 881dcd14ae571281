using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.AddressSpace;


namespace BriviNex.EasyOpc.DataAccess.Browsing
{


/// <summary>
/// An immutable combination of server descriptor, node descriptor, and optionally a node element: an OPC-DA node which was browsed
/// (as opposed to a potential node which does not necessarily exist in the OPC-DA server).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
[Designable]
public class DANodeBrowseNode : IDANodeBrowseNode
{
	#region Construction and destruction

	/// <summary>
	/// Constructs instance of this object.
	/// </summary>
	/// <param name="serverDescriptor">An OPC server descriptor object.</param>
	/// <param name="nodeDescriptor">An OPC-DA node descriptor object.</param>
	public DANodeBrowseNode(
		[NotNull] ServerDescriptor serverDescriptor,
		[NotNull] DANodeDescriptor nodeDescriptor
	)
	: this(serverDescriptor, nodeDescriptor, null)
	{
		// These checks repeat the ones in the chained constructor so that contract tools attribute
		// a failure to this overload.
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
	}

	/// <summary>
	/// Constructs instance of this object.
	/// </summary>
	/// <param name="serverDescriptor">An OPC server descriptor object.</param>
	/// <param name="nodeDescriptor">An OPC-DA node descriptor object.</param>
	/// <param name="nodeElement">An OPC-DA node element object (if applicable; used typically in combination with object space).</param>
	public DANodeBrowseNode(
		[NotNull] ServerDescriptor serverDescriptor,
		[NotNull] DANodeDescriptor nodeDescriptor,
		[CanBeNull] DANodeElement nodeElement
	)
	{
		// Only the server and node descriptors are required; the node element may be null.
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
		ServerDescriptor = serverDescriptor;
		NodeDescriptor = nodeDescriptor;
		NodeElement = nodeElement;
	}

	#endregion Construction and destruction

	#region Public static operators

	/// <summary>
	/// Resolves to the static object.Equals, which handles null on either side before calling the
	/// virtual Equals.
	/// </summary>
	public static bool operator ==([CanBeNull] DANodeBrowseNode left, [CanBeNull] DANodeBrowseNode right)
	{
		return Equals(left, right);
	}

	public static bool operator !=([CanBeNull] DANodeBrowseNode left, [CanBeNull] DANodeBrowseNode right)
	{
		return !Equals(left, right);
	}

	#endregion Public static operators

	#region Public Properties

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
	/// Gets the information about the OPC-DA node.
	/// </summary>
	[Description("Gets the information about the OPC-DA node.")]
	[CanBeNull]
	[DefaultValue(null)]
	public DANodeElement NodeElement { [DebuggerStepThrough] get; private set; }

	/// <summary>
	/// Gets the OPC server descriptor.
	/// </summary>
	[Description("Gets the OPC server descriptor.")]
	[NotNull]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
		Justification = "ExpandableObjectConverter does not provide value for ServerDescriptor until it is" +
		" non-null, so we cannot set the DefaultValue for it.")]
	public ServerDescriptor ServerDescriptor { [DebuggerStepThrough] get; private set; }

	#endregion Public Properties

	#region Public methods

	public override bool Equals([CanBeNull] object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		// An exact runtime type match is required, so instances of different subclasses are never
		// equal.
		if (obj.GetType() != this.GetType()) return false;
		return Equals((DANodeBrowseNode) obj);
	}

	public override int GetHashCode()
	{
		unchecked
		{
			int result = this.NodeDescriptor.GetHashCode();
			// A missing node element contributes 0, so the hash stays defined when the element is
			// null.
			result = (result*397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
			result = (result*397) ^ this.ServerDescriptor.GetHashCode();
			return result;
		}
	}

	/// <summary>
	/// Returns a <see cref="T:System.String"/> that represents this instance.
	/// </summary>
	/// <returns>
	/// A <see cref="T:System.String"/> that represents this instance.
	/// </returns>
	public override string ToString()
	{
		// Only the node descriptor is shown, so the server is not visible in the display text.
		return this.NodeDescriptor.ToString();
	}

	#endregion Public methods

	#region Protected methods

	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	protected bool Equals([NotNull] DANodeBrowseNode other)
	{
		// The argument is checked through the contract helper, which is why the analyzer warning
		// about validating public arguments is suppressed.
		ContractUtils.RequiresNotNull(other, "other");
		return false;
	}

	#endregion Protected methods

	#region Invariant

	/// <summary>
	/// The node element is left out of the invariant because it may be null.
	/// </summary>
	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		Contract.Invariant(this.NodeDescriptor != null);
		Contract.Invariant(this.ServerDescriptor != null);
	}

	#endregion Invariant
}
}
