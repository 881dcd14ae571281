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
/// An immutable combination of server descriptor, node descriptor, property descriptor, and optionally a property element.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
[Designable]
public class DAPropertyBrowseNode : IDAPropertyBrowseNode
{
	/// <summary>
	/// The argument is checked through the contract helper, which is why the analyzer warning about
	/// validating public arguments is suppressed.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	protected bool Equals([NotNull] DAPropertyBrowseNode other)
	{
		ContractUtils.RequiresNotNull(other, "other");
		return false;
	}

	public override bool Equals([CanBeNull] object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		// An exact runtime type match is required before the typed comparison is made.
		if (obj.GetType() != this.GetType()) return false;
		return Equals((DAPropertyBrowseNode) obj);
	}

	public override int GetHashCode()
	{
		unchecked
		{
			// A null property element contributes 0, so hashing works on nodes built without an
			// element.
			int result = (PropertyElement != null ? PropertyElement.GetHashCode() : 0);
			result = (result*397) ^ PropertyDescriptor.GetHashCode();
			result = (result*397) ^ ServerDescriptor.GetHashCode();
			result = (result*397) ^ NodeDescriptor.GetHashCode();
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
		// Only the property descriptor is shown, so properties of different nodes can look the
		// same.
		return this.PropertyDescriptor.ToString();
	}

	/// <summary>
	/// Resolves to the static object.Equals, which is null-aware and then calls the virtual Equals.
	/// </summary>
	public static bool operator ==([CanBeNull] DAPropertyBrowseNode left, [CanBeNull] DAPropertyBrowseNode right)
	{
		return Equals(left, right);
	}

	public static bool operator !=([CanBeNull] DAPropertyBrowseNode left, [CanBeNull] DAPropertyBrowseNode right)
	{
		return !Equals(left, right);
	}

	#region Construction and destruction

	/// <summary>
	/// Constructs instance of this object.
	/// </summary>
	/// <param name="serverDescriptor">An OPC server descriptor object.</param>
	/// <param name="nodeDescriptor">An OPC-DA node descriptor object.</param>
	/// <param name="propertyDescriptor">An OPC-DA property descriptor object.</param>
	public DAPropertyBrowseNode(
		[NotNull] ServerDescriptor serverDescriptor,
		[NotNull] DANodeDescriptor nodeDescriptor,
		[NotNull] DAPropertyDescriptor propertyDescriptor
	)
	: this(serverDescriptor, nodeDescriptor, propertyDescriptor, null)
	{
		// These checks repeat the ones in the chained constructor so that contract tools attribute
		// a failure to this public overload.
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
		ContractUtils.RequiresNotNull(propertyDescriptor, "propertyDescriptor");
	}

	/// <summary>
	/// Constructs instance of this object.
	/// </summary>
	/// <param name="serverDescriptor">An OPC server descriptor object.</param>
	/// <param name="nodeDescriptor">An OPC-DA node descriptor object.</param>
	/// <param name="propertyElement">An OPC-DA property element object (if applicable; used typically in combination with object space).</param>
	internal DAPropertyBrowseNode(
		[NotNull] ServerDescriptor serverDescriptor,
		[NotNull] DANodeDescriptor nodeDescriptor,
		[NotNull] DAPropertyElement propertyElement
	)
	: this(serverDescriptor, nodeDescriptor, propertyElement, propertyElement)
	{
		// The element is passed both as the descriptor and as the element, so it must be a
		// DAPropertyDescriptor as well.
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
		ContractUtils.RequiresNotNull(propertyElement, "propertyElement");
	}

	/// <summary>
	/// All construction paths end here, where the three descriptors are required and the element is
	/// optional.
	/// </summary>
	private DAPropertyBrowseNode(
		[NotNull] ServerDescriptor serverDescriptor,
		[NotNull] DANodeDescriptor nodeDescriptor,
		[NotNull] DAPropertyDescriptor propertyDescriptor,
		[CanBeNull] DAPropertyElement propertyElement
	)
	{
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
		ContractUtils.RequiresNotNull(propertyDescriptor, "propertyDescriptor");
		ServerDescriptor = serverDescriptor;
		NodeDescriptor = nodeDescriptor;
		PropertyDescriptor = propertyDescriptor;
		PropertyElement = propertyElement;
	}

	#endregion Construction and destruction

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
	/// Gets the OPC server descriptor.
	/// </summary>
	[Description("Gets the OPC server descriptor.")]
	[NotNull]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
		Justification = "ExpandableObjectConverter does not provide value for ServerDescriptor until it is" +
		" non-null, so we cannot set the DefaultValue for it.")]
	public ServerDescriptor ServerDescriptor { [DebuggerStepThrough] get; private set; }

    /// <summary>
    /// Gets the OPC-DA property descriptor.
    /// </summary>
    [Description("Gets the OPC-DA property descriptor.")]
    [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
        Justification = "ExpandableObjectConverter does not provide value for PropertyDescriptor until it is" +
        " non-null, so we cannot set the DefaultValue for it.")]
    public DAPropertyDescriptor PropertyDescriptor { [DebuggerStepThrough] get; private set; }

	/// <summary>
	/// Gets the information about the OPC-DA property.
	/// </summary>
	[Description("Gets the information about the OPC-DA property.")]
	[CanBeNull]
	[DefaultValue(null)]
    public DAPropertyElement PropertyElement { [DebuggerStepThrough] get; private set; }

	#endregion Public Properties

	#region Invariant

	/// <summary>
	/// The property element is left out of the invariant because it may be null.
	/// </summary>
	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		Contract.Invariant(this.NodeDescriptor != null);
		Contract.Invariant(this.ServerDescriptor != null);
		Contract.Invariant(this.PropertyDescriptor != null);
	}

	#endregion Invariant
}
}
