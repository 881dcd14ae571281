using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
/// <summary>
/// Contains an OPC-UA user browse element, i.a. all available information obtained about a node.
/// </summary>

#if BRIVINEX_METADATA_FACTORY
[InstancesAttribute("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseNodeElementInstances, BriviNex.EasyOpcUAFactory")]
#endif
[InstancesAttribute(typeof(UABrowseNodeElement))]
[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
[SerializableAttribute]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
[ComVisibleAttribute(true)]
[ComDefaultInterfaceAttribute(typeof(BriviNex.EasyOpc.UA.Forms.Browsing._UABrowseNodeElement))]
[DesignableAttribute]
[DescriptionAttribute("Contains an OPC-UA user browse element, i.a. all available information obtained about a node.")]
[GuidAttribute("2BFC252D-7EE7-46D7-98C3-14F0690D48C8")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
[CLSCompliantAttribute(true)]
public class UABrowseNodeElement : BriviNex.EasyOpc.UA.Forms.Browsing._UABrowseNodeElement
{
	/// <summary>
	/// Initializes a new instance of the <see cref="UABrowseNodeElement"/> class.
	/// </summary>
	public UABrowseNodeElement() : this(null, null, null) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="UABrowseNodeElement"/> class.
	/// </summary>
	public UABrowseNodeElement([CanBeNull] HostElement hostElement, [CanBeNull] UAApplicationElement applicationElement,
		[CanBeNull] UANodeElement nodeElement)
	{
		HostElement = hostElement;
		ApplicationElement = applicationElement;
		NodeElement = nodeElement;
	}

	public UABrowseNodeElement([NotNull] UABrowseNodeElement browseNodeElement)
		: this(browseNodeElement.HostElement, browseNodeElement.ApplicationElement, browseNodeElement.NodeElement)
	{
	}

	/// <summary>
	/// Gets the default instance of the class. The instance is equal to the result
	/// of the default constructor.
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeElement"/>
#endif
	[NotNull]
	public static UABrowseNodeElement Default
	{
		get
		{
			return new UABrowseNodeElement();
		}
	}

#region Properties
	/// <summary>
	/// Gets the information about the OPC-UA server selected in the dialog box.
	/// </summary>
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(UAApplicationElement))]
	[ValidValuesAttribute("BriviNex.EasyOpcUAFactory.Discovery.UAApplicationElementInstances, BriviNex.EasyOpcUAFactory")]
	[ValidValueAttribute(null)]
	[PropertyBehaviorAttribute(true)]
#endif
	[Description("Information about the OPC-UA server selected in the dialog box.")]
	[DefaultValue(null)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[RefreshProperties(RefreshProperties.All)]
	public UAApplicationElement ApplicationElement { get; set; }

	/// <summary>
	/// Gets the host (computer) selected in the dialog box.
	/// <seealso cref="HostElement"/>
	/// </summary>
#if BRIVINEX_METADATA_COMDOCUMENTATION
	/// <completionlist cref="UABrowseNodeElement"/>
#endif
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(HostElement))]
	[ValidValuesAttribute("BriviNex.BaseLibFactory.Network.HostElementInstances, BriviNex.BaseLibFactory")]
	[ValidValueAttribute(null)]
	[PropertyBehaviorAttribute(true)]
#endif
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Contains information gathered about a host (computer).")]
	[DefaultValue(null)]
	[RefreshProperties(RefreshProperties.All)]
	public HostElement HostElement { get; set; }

	/// <summary>
	/// Gets the information about the OPC-UA node selected in the dialog box.
	/// </summary>
#if BRIVINEX_METADATA_TESTING
	[ValidValuesAttribute(typeof(UANodeElement))]
	[ValidValuesAttribute("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeElementInstances, BriviNex.EasyOpcUAFactory")]
	[ValidValueAttribute(null)]
	[PropertyBehaviorAttribute(true)]
#endif
	[Description("Gets the information about the OPC-UA node selected in the dialog box.")]
	[DefaultValue(null)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[RefreshProperties(RefreshProperties.All)]
	public UANodeElement NodeElement { get; set; }
#endregion


#region Operators
	/// <summary>
	/// Determines whether two instances are equal.
	/// </summary>
	/// <param name="left">The first instance to compare.</param>
	/// <param name="right">The second instance to compare.</param>
	/// <returns>true if the instances are equal, false otherwise.</returns>
	public static bool operator ==([CanBeNull] UABrowseNodeElement left, [CanBeNull] UABrowseNodeElement right)
	{
		return Equals(left, right);
	}

	/// <summary>
	/// Determines whether two instances are not equal.
	/// </summary>
	/// <param name="left">The first instance to compare.</param>
	/// <param name="right">The second instance to compare.</param>
	/// <returns>true if the instances are not equal, false otherwise.</returns>
	public static bool operator !=([CanBeNull] UABrowseNodeElement left, [CanBeNull] UABrowseNodeElement right)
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
		return Equals((UABrowseNodeElement) obj);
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
			int hashCode = (ApplicationElement != null ? ApplicationElement.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (HostElement != null ? HostElement.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
			return hashCode;
		}
	}
#endregion


#region Explicit member implementations of _UABrowseNodeElement
	string _UABrowseNodeElement.DisplayString
	{
		get { return ToString(); }
	}

	Type _UABrowseNodeElement.GetType()
	{
		return GetType();
	}
#endregion
#region Non-public Methods
	/// <summary>
	/// Determines whether this instance is equal to another instance.
	/// </summary>
	/// <param name="other">The <see cref="UABrowseNodeElement"/> to compare with.</param>
	/// <returns>true if the objects are equal, false otherwise.</returns>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "This should not be needed, but the method is used publicly anyway")]
	protected bool Equals([NotNull] UABrowseNodeElement other)
	{
		Contract.Requires<ArgumentNullException>(other != null, "other");

		return Equals(ApplicationElement, other.ApplicationElement) &&
			Equals(HostElement, other.HostElement) && Equals(NodeElement, other.NodeElement);
	}
#endregion
}

} // namespace BriviNex.EasyOpc.UA.Forms.Browsing
