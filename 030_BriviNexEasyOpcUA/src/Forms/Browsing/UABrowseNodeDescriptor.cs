using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{

/// <summary>
/// Contains descriptor (an object specifying a node) for OPC-UA user browsing.
/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif

#if BRIVINEX_METADATA_FACTORY
[InstancesAttribute("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseNodeDescriptorInstances, BriviNex.EasyOpcUAFactory")]
#endif
[InstancesAttribute(typeof(UABrowseNodeDescriptor))]
[DesignableAttribute]
[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
[SerializableAttribute]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
[ComVisibleAttribute(true)]
[ComDefaultInterfaceAttribute(typeof(BriviNex.EasyOpc.UA.Forms.Browsing._UABrowseNodeDescriptor))]
[DescriptionAttribute("Contains descriptor (an object specifying a node) for OPC-UA user browsing.")]
[GuidAttribute("258653C1-0EBA-4F2E-8BA2-94D34BD5A74B")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
[CLSCompliantAttribute(true)]
public class UABrowseNodeDescriptor : BriviNex.EasyOpc.UA.Forms.Browsing._UABrowseNodeDescriptor, INotifyPropertyChanged
{
	/// <summary>
	/// The default attribute Id.
	/// </summary>
	public const UAAttributeId DefaultAttributeId = default(UAAttributeId);

	/// <summary>
	/// Initializes a new instance of the <see cref="UABrowseNodeDescriptor"/> class.
	/// </summary>
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There should be no problem with this being a library class.")]
	public UABrowseNodeDescriptor() : this(DefaultEndpointDescriptor, DefaultNodeDescriptor, DefaultAttributeId) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="UABrowseNodeDescriptor"/> class.
	/// </summary>
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There should be no problem with this being a library class.")]
	public UABrowseNodeDescriptor([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
		UAAttributeId attributeId)
	{
		Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
		Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

		EndpointDescriptor = endpointDescriptor;
		NodeDescriptor = nodeDescriptor;
		AttributeId = attributeId;
	}

	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There should be no problem with this being a library class.")]
	public UABrowseNodeDescriptor([NotNull] UABrowseNodeDescriptor browseNodeDescriptor)
		: this(new UAEndpointDescriptor(browseNodeDescriptor.EndpointDescriptor),
			new UANodeDescriptor(browseNodeDescriptor.NodeDescriptor), browseNodeDescriptor.AttributeId)
	{
	}

	/// <summary>
	/// Gets the default instance of the class. The instance is equal to the result
	/// of the default constructor.
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif
	[NotNull]
	public static UABrowseNodeDescriptor Default
	{
		get
		{
			return new UABrowseNodeDescriptor();
		}
    }

#region Properties

	/// <summary>
	/// The default value of the property return by <c>DefaultEndpointDescriptor</c>.
	/// </summary>
	[NotNull]
	public static UAEndpointDescriptor DefaultEndpointDescriptor
	{
		get { return new UAEndpointDescriptor(); }
	}

	/// <summary>
	/// The default value of the property return by <c>DefaultNodeDescriptor</c>.
	/// </summary>
	[NotNull]
	public static UANodeDescriptor DefaultNodeDescriptor
	{
		get { return UANodeDescriptor.Null; }
	}

	/// <summary>
	/// Gets or sets the descriptor (an object specifying a node).
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(UANodeDescriptor))]
	[ValidValuesAttribute("BriviNex.EasyOpcUAFactory.UANodeDescriptorInstances, BriviNex.EasyOpcUAFactory")]
	[InvalidValueAttribute(null, typeof(ArgumentNullException))]
	[PropertyBehaviorAttribute(true)]
#endif
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Contains information necessary to identify an OPC-UA node, such as its Node Id.")]
	public UANodeDescriptor NodeDescriptor
	{
		get { return _nodeDescriptor; }
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "The desinger might ignore the contracts.")]
		set
		{
			Contract.Requires<ArgumentNullException>(value != null, "value");

			if (value == _nodeDescriptor)
				return;

			if (_nodeDescriptor != null)
				_nodeDescriptor.PropertyChanged -= NodeDescriptorOnPropertyChanged;

			_nodeDescriptor = value;

			_nodeDescriptor.PropertyChanged += NodeDescriptorOnPropertyChanged;
			OnPropertyChanged(nameof(NodeDescriptor));
		}
	}

	/// <summary>
	/// Attribute Id. Identifies an attribute of a node.
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(UAAttributeId))]
	[PropertyBehaviorAttribute(true)]
#endif
	[Description("Attribute Id. Identifies an attribute of a node.")]
	[DefaultValue(DefaultAttributeId)]
	public UAAttributeId AttributeId
	{
		get { return _attributeId; }
		set
		{
			if (value == _attributeId)
				return;

			_attributeId = value;
			OnPropertyChanged("AttributeId");
		}
	}

	/// <summary>
	/// Gets or sets the endpoint descriptor (mainly, server URL).
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(UAEndpointDescriptor))]
	[ValidValuesAttribute("BriviNex.EasyOpcUAFactory.UAEndpointDescriptorInstances, BriviNex.EasyOpcUAFactory")]	[InvalidValueAttribute(null, typeof(ArgumentNullException))]
	[PropertyBehaviorAttribute(true)]
#endif
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
	public UAEndpointDescriptor EndpointDescriptor
	{
		get
		{
			return _endpointDescriptor;
		}
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "The desinger might ignore the contracts.")]
		set
		{
			Contract.Requires<ArgumentNullException>(value != null, "value");

			if (value == _endpointDescriptor)
				return;

			if (_endpointDescriptor != null)
				_endpointDescriptor.PropertyChanged -= EndpointDescriptorOnPropertyChanged;

			_endpointDescriptor = value;

			_endpointDescriptor.PropertyChanged += EndpointDescriptorOnPropertyChanged;
			OnPropertyChanged(nameof(EndpointDescriptor));
		}
	}
#endregion


#region Operators
	/// <summary>
	/// Determines whether two instances are equal.
	/// </summary>
	/// <param name="left">The first instance to compare.</param>
	/// <param name="right">The second instance to compare.</param>
	/// <returns>true if the instances are equal, false otherwise.</returns>
	public static bool operator ==([CanBeNull] UABrowseNodeDescriptor left, [CanBeNull] UABrowseNodeDescriptor right)
	{
		return Equals(left, right);
	}

	/// <summary>
	/// Determines whether two instances are not equal.
	/// </summary>
	/// <param name="left">The first instance to compare.</param>
	/// <param name="right">The second instance to compare.</param>
	/// <returns>true if the instances are not equal, false otherwise.</returns>
	public static bool operator !=([CanBeNull] UABrowseNodeDescriptor left, [CanBeNull] UABrowseNodeDescriptor right)
	{
		return !Equals(left, right);
	}
#endregion


#region Public Methods
	/// <summary>
	/// Compares for equality with another object.
	/// </summary>
	/// <param name="obj">Object to compare with.</param>
	/// <returns>True if the objects are equal.</returns>
	public override bool Equals(object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		if (obj.GetType() != GetType()) return false;
		return Equals((UABrowseNodeDescriptor) obj);
	}

	/// <summary>
	/// Calculates the hash code.
	/// </summary>
	/// <returns>Hash code value for this object.</returns>
	public override int GetHashCode()
	{
		unchecked
		{
			// Calculate as in https://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-an-overridden-system-object-gethashcode
			int hashCode = 0;
			hashCode = (hashCode * 397) ^ EndpointDescriptor.GetHashCode();
			hashCode = (hashCode * 397) ^ NodeDescriptor.GetHashCode();
			hashCode = (hashCode * 397) ^ AttributeId.GetHashCode();
			return hashCode;
		}
	}
#endregion


#region Events
	/// <summary>
	/// Occurs when a property value changes.
	/// </summary>
	[Description("Occurs when a property value changes.")]
	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises the <see cref="PropertyChanged"/> event.
	/// </summary>
	/// <param name="propertyName">Name of the property that changed.</param>
	[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "The name can be specified, if different than the name of the calling member.")]
	protected virtual void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
#endregion

#region Explicit member implementations of _UABrowseNodeDescriptor

	string _UABrowseNodeDescriptor.DisplayString
	{
		get { return ToString(); }
	}

	Type _UABrowseNodeDescriptor.GetType()
	{
		return GetType();
	}

#endregion // Explicit member implementations of _UABrowseNodeDescriptor

#region Non-public Methods
	/// <summary>
	/// Determines whether this instance is equal to another instance.
	/// </summary>
	/// <param name="other">The <see cref="UABrowseNodeDescriptor"/> to compare with.</param>
	/// <returns>true if the objects are equal, false otherwise.</returns>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This should not be needed, but the method is used publicly anyway")]
	protected bool Equals([NotNull] UABrowseNodeDescriptor other)
	{
		Contract.Requires<ArgumentNullException>(other != null, "other");

		return AttributeId == other.AttributeId && EndpointDescriptor.Equals(other.EndpointDescriptor) &&
			NodeDescriptor.Equals(other.NodeDescriptor);
	}
#endregion


#region Private Methods

	/// <summary>
	/// Resets the value of the <see cref="EndpointDescriptor"/> property to its default value.
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UAResourceDescriptor"/>
#endif
	protected void ResetEndpointDescriptor()
	{
		EndpointDescriptor = DefaultEndpointDescriptor;
	}

	/// <summary>
	/// Determines whether the value of the <see cref="EndpointDescriptor"/> property should be persisted.
	/// </summary>
	/// <returns>true if the value should be persisted, false otherwise.</returns>
	protected bool ShouldSerializeEndpointDescriptor()
	{
		return (EndpointDescriptor != DefaultEndpointDescriptor);
	}

	/// <summary>
	/// Resets the value of the <see cref="NodeDescriptor"/> property to its default value.
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeDescriptor"/>
#endif
	protected void ResetNodeDescriptor()
	{
		NodeDescriptor = DefaultNodeDescriptor;
	}

	/// <summary>
	/// Determines whether the value of the <see cref="NodeDescriptor"/> property should be persisted.
	/// </summary>
	/// <returns>true if the value should be persisted, false otherwise.</returns>
	protected bool ShouldSerializeNodeDescriptor()
	{
		return (NodeDescriptor != DefaultNodeDescriptor);
	}


	private void EndpointDescriptorOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
	{
		OnPropertyChanged("EndpointDescriptor." + propertyChangedEventArgs.PropertyName);
	}

	private void NodeDescriptorOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
	{
		OnPropertyChanged("NodeDescriptor." + propertyChangedEventArgs.PropertyName);
	}

#endregion


#region Fields

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private UAAttributeId _attributeId;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[NotNull]
	private UAEndpointDescriptor _endpointDescriptor;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[NotNull]
	private UANodeDescriptor _nodeDescriptor;

#endregion
}

} // namespace BriviNex.EasyOpc.UA.Forms.Browsing
