/*
 * Declares the COM-visible contracts for OPC "Classic" user browsing. A mode object configures the
 * browse, descriptors identify nodes, and elements carry information gathered about nodes. Two
 * wrappers each pair one current item with a selection collection: the inputs/outputs wrapper
 * holds descriptors and the outputs wrapper holds elements, and in both the selection collection
 * has only a getter, so clients change its contents rather than replace it. A separate dialog
 * contract picks a computer and an OPC server, taking a ServerDescriptor and exposing the chosen
 * ComputerElement and ServerElement. Each of the six interfaces re-declares Equals, GetHashCode
 * and GetType and gives DisplayString dispatch id 0.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
#region Type declarations

/// <summary>
/// As with the collection interfaces, the Guid is the interface identity seen by COM, and
/// declaration order sets the vtable layout, so moving a member shifts the slots of those after it.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Contains inputs/outputs to/from OPC \"Classic\" user browsing.")]
[System.Runtime.InteropServices.Guid("2A9A8B80-F43F-4236-B090-0D336DD2A971")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
public interface _OpcBrowseInputsOutputs
{
	/// <summary>
	/// A COM client sees only the members an interface declares, so Equals, GetHashCode and GetType
	/// are listed here to make the Object members callable through this interface.
	/// </summary>
	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	/// <summary>
	/// GetType stays a method to match Object.GetType; its name clashes with a Visual Basic
	/// keyword, and the analyzer warnings for that and for the method-versus-property rule are
	/// suppressed.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	/// <summary>
	/// Dispatch id 0 makes DisplayString the default member. A late-bound client that uses the
	/// object where a value is expected, for example when printing it from a script, therefore gets
	/// this string. It is read-only and may be null.
	/// </summary>
	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Reads are annotated never null and null is declared invalid on assignment, so consumers can
	/// use the current descriptor without a null check.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeDescriptor CurrentNodeDescriptor
	{
		[System.ComponentModel.Description("Contain information necessary to identify the current node.")]
		get;
		set;
	}

	/// <summary>
	/// Only a getter is declared, so a COM client cannot swap in another collection; it fills,
	/// edits or clears this one through the collection's own Add, Insert, Remove and Clear.
	/// </summary>
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeDescriptorCollection SelectionDescriptors
	{
		[System.ComponentModel.Description("Contain information that identifies the selected nodes (for multi-select mode).")]
		get;
	}
}

/// <summary>
/// One descriptor type covers every kind of node the browser deals with: the server, DA node, DA
/// property and access path, and AE category, attribute, condition, subcondition and node. The
/// setters let a client build up the identification field by field.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Contains descriptor (an object specifying a node) for OPC \"Classic\" user browsing.")]
[System.Runtime.InteropServices.Guid("019441F9-BB58-4BD3-B2B9-2E57D4F7A43B")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
public interface _OpcBrowseNodeDescriptor
{
	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Descriptor-typed members (DANodeDescriptor, DAPropertyDescriptor, AENodeDescriptor,
	/// ServerDescriptor) reject null on assignment. The string members accept null on assignment.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.DataAccess.DANodeDescriptor DANodeDescriptor
	{
		[System.ComponentModel.Description("Contains information necessary to identify an OPC Data Access node, such as its Item Id.")]
		get;
		set;
	}

	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.DataAccess.DAPropertyDescriptor DAPropertyDescriptor
	{
		[System.ComponentModel.Description("Contains information necessary to identify an OPC property.")]
		get;
		set;
	}

	/// <summary>
	/// The setter accepts null while the getter is annotated NotNull, so an implementation that
	/// meets both annotations must return a non-null string after null is assigned; AEConditionName
	/// and AESubconditionName follow the same pairing.
	/// </summary>
	[JetBrains.Annotations.NotNull]
	string DAAccessPath
	{
		[System.ComponentModel.Description("Specifies the access path for the OPC item.")]
		get;
		[param: JetBrains.Annotations.CanBeNull]
		set;
	}

	/// <summary>
	/// AECategoryId and AEAttributeId are plain ints with no invalid-value marker, so the contract
	/// places no range limit on them, including zero and negatives.
	/// </summary>
	int AECategoryId
	{
		[System.ComponentModel.Description("Event category ID.")]
		get;
		set;
	}

	int AEAttributeId
	{
		[System.ComponentModel.Description("Event attribute ID.")]
		get;
		set;
	}

	[JetBrains.Annotations.NotNull]
	string AEConditionName
	{
		[System.ComponentModel.Description("Event condition name.")]
		get;
		[param: JetBrains.Annotations.CanBeNull]
		set;
	}

	[JetBrains.Annotations.NotNull]
	string AESubconditionName
	{
		[System.ComponentModel.Description("The name assigned to the event sub-condition.")]
		get;
		[param: JetBrains.Annotations.CanBeNull]
		set;
	}

	/// <summary>
	/// Same non-null rule as the DA descriptors; this one identifies an area or source in the
	/// Alarms&amp;Events space.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AENodeDescriptor AENodeDescriptor
	{
		[System.ComponentModel.Description("Contains information necessary to identify an OPC Alarms&Events node (area or source).")]
		get;
		set;
	}

	/// <summary>
	/// The server identification is required here, with null rejected. The computer-and-server
	/// dialog below exposes a property with the same name and rule.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.ServerDescriptor ServerDescriptor
	{
		[System.ComponentModel.Description("Contains information necessary to identify the OPC server.")]
		get;
		set;
	}
}

/// <summary>
/// Unlike the descriptor and wrapper interfaces, the mode interface also re-declares ToString, so
/// COM clients can get its string form as well as DisplayString.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Determines the OPC \"Classic\" user browsing mode.")]
[System.Runtime.InteropServices.Guid("F6F1B857-7596-41EA-8260-7F522B314940")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
public interface _OpcBrowseMode
{
	[System.ComponentModel.Description("Returns a string that represents the current object.")]
	[JetBrains.Annotations.CanBeNull]
	string ToString();

	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// The dialog contract below has a ManualNodes flag of its own, whose description limits it to
	/// computers and OPC servers.
	/// </summary>
	bool ManualNodes
	{
		[System.ComponentModel.Description("Determines whether the user will be allowed to add nodes (such as computers and OPC servers) manually.")]
		get;
		set;
	}

	/// <summary>
	/// The selection collections, SelectionDescriptors and SelectionElements, are the members whose
	/// descriptions tie them to multi-select mode. The single current-node properties exist whether
	/// or not this flag is set.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
	bool MultiSelect
	{
		[System.ComponentModel.Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
		get;
		set;
	}

	bool ShowListBranches
	{
		[System.ComponentModel.Description("Determines whether the list view will also show the browseable tree branches.")]
		get;
		set;
	}

	/// <summary>
	/// AnchorElementType and SelectElementType share the OpcElementType enum. The anchor marks the
	/// part of the selection given on input that the user cannot change, and the select type is
	/// what the user must reach to finish. Together they bound what the browse lets the user pick.
	/// </summary>
	BriviNex.EasyOpc.Forms.Browsing.OpcElementType AnchorElementType
	{
		[System.ComponentModel.Description("Type of the anchor element. Determines the part of the selection that is given on input and cannot be changed by the user.")]
		get;
		set;
	}

	BriviNex.EasyOpc.Forms.Browsing.OpcElementType SelectElementType
	{
		[System.ComponentModel.Description("The type of the element that the user needs to select in order to finalize the dialog.")]
		get;
		set;
	}
}

/// <summary>
/// Counterpart of the inputs/outputs wrapper that carries elements (gathered information) instead
/// of descriptors (identifiers). It pairs one current element with a get-only selection collection
/// in the same way.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Contains outputs from OPC \"Classic\" user browsing.")]
[System.Runtime.InteropServices.Guid("361172AA-7D78-48B9-87D2-C0908E70FD1E")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
public interface _OpcBrowseOutputs
{
	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Null is rejected on assignment and reads are annotated never null, so a current element is
	/// always there to inspect even when its inner slots are empty.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeElement CurrentNodeElement
	{
		[System.ComponentModel.Description("Contains information gathered about the current node.")]
		get;
		set;
	}

	/// <summary>
	/// Get-only like SelectionDescriptors: clients read and edit the contents of this collection
	/// but cannot replace it.
	/// </summary>
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeElementCollection SelectionElements
	{
		[System.ComponentModel.Description("Contains information gathered about the selected nodes (for multi-select mode).")]
		get;
	}
}

/// <summary>
/// Every member after DisplayString is annotated CanBeNull, with one slot per kind of node. A
/// consumer therefore tests each slot it reads for null, because the contract does not say which
/// slots are filled.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Contains an OPC \"Classic\" user browse element, i.a. all available information obtained about a node.")]
[System.Runtime.InteropServices.Guid("CF1B2DFF-EF65-472A-8BA0-19BD6232C866")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
public interface _OpcBrowseNodeElement
{
	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Computer information comes from the BaseLib network types, while the other slots use EasyOpc
	/// data access and alarms-and-events types.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	BriviNex.BaseLib.Network.ComputerElement ComputerElement
	{
		[System.ComponentModel.Description("Contains information gathered about a computer.")]
		get;
		set;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.ServerElement ServerElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC server.")]
		get;
		set;
	}

	/// <summary>
	/// The DA slots split nodes (branches and leaves) from properties, matching the
	/// DANodeDescriptor and DAPropertyDescriptor split on the descriptor side.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.DataAccess.AddressSpace.DANodeElement DANodeElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC node (branch or leaf in OPC server's address space).")]
		get;
		set;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.DataAccess.AddressSpace.DAPropertyElement DAPropertyElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC property.")]
		get;
		set;
	}

	/// <summary>
	/// The AE slots mirror the AE identifiers on the descriptor: category, attribute, condition,
	/// subcondition and node.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AECategoryElement AECategoryElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC event category.")]
		get;
		set;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AEAttributeElement AEAttributeElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC event attribute.")]
		get;
		set;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AEConditionElement AEConditionElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC event condition.")]
		get;
		set;
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AESubconditionElement AESubconditionElement
	{
		[System.ComponentModel.Description("Contains information about an OPC event subcondition.")]
		get;
		set;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AENodeElement AENodeElement
	{
		[System.ComponentModel.Description("Contains information gathered about an OPC node (area or source in OPC event server's area space).")]
		get;
		set;
	}
}

/// <summary>
/// Declares common-dialog members (Tag, Reset, ShowDialog, appearance and size settings) directly
/// on the interface, next to the OPC-specific input ServerDescriptor and the results
/// ComputerElement and ServerElement.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[System.ComponentModel.Description("Displays a dialog box from which the user can select a computer and an OPC server residing on it.")]
[System.Runtime.InteropServices.Guid("B27210A2-2E46-4417-B549-714B50BC7C86")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dual)]
[BriviNex.BaseLib.Annotations.MembersFrom(typeof(BriviNex.BaseLib.Forms._SizableCommonDialog))]
public interface _OpcComputerAndServerDialog
{
	/// <summary>
	/// This interface also re-declares ToString, as the mode interface does, so COM clients can
	/// reach the Object string form.
	/// </summary>
	[System.ComponentModel.Description("Returns a string that represents the current object.")]
	[JetBrains.Annotations.CanBeNull]
	string ToString();

	[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
	bool Equals([JetBrains.Annotations.CanBeNull] object obj);

	[System.ComponentModel.Description("Returns a hash code for the current object.")]
	int GetHashCode();

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[System.ComponentModel.Description("Gets the Type of the current instance.")]
	[JetBrains.Annotations.CanBeNull]
	System.Type GetType();

	[System.Runtime.InteropServices.DispId(0)]
	[JetBrains.Annotations.CanBeNull]
	string DisplayString
	{
		[System.ComponentModel.Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Tag is an untyped, nullable slot that the dialog contract attaches no meaning to.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	object Tag
	{
		[System.ComponentModel.Description("Gets or sets an object that contains data about the control.")]
		get;
		set;
	}

	[System.ComponentModel.Description("Resets the properties of a common dialog to their default values.")]
	void Reset();

	/// <summary>
	/// The owner parameter defaults to null, so clients may omit it, and the VBScript-compatibility
	/// warning on that optional parameter is suppressed. The call returns the Windows Forms
	/// DialogResult of the run.
	/// </summary>
	[System.ComponentModel.Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
	System.Windows.Forms.DialogResult ShowDialog([JetBrains.Annotations.CanBeNull] System.Windows.Forms.IWin32Window owner = null);

	/// <summary>
	/// RetainAppearance controls whether location and size carry over between runs;
	/// RevertAppearance is a separate call that goes back to the configured settings.
	/// </summary>
	bool RetainAppearance
	{
		[System.ComponentModel.Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")]
		get;
		set;
	}

	[System.ComponentModel.Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
	void RevertAppearance();

	/// <summary>
	/// SizeF is a struct, so reading SizeFactor yields a copy. Changing Width or Height on that
	/// copy has no effect until the whole value is assigned back. The VBScript-compatibility
	/// warnings on the member and its value are suppressed.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
	System.Drawing.SizeF SizeFactor
	{
		[System.ComponentModel.Description("Determines the (initial) size of the dialog.")]
		get;
		set;
	}

	/// <summary>
	/// SizeFactorName is nullable and, by its description, empty when SizeFactor is not one of the
	/// standard factors.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	string SizeFactorName
	{
		[System.ComponentModel.Description("The name of the size factor. Empty if none of the standard factors.")]
		get;
		set;
	}

	bool ManualNodes
	{
		[System.ComponentModel.Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
		get;
		set;
	}

	/// <summary>
	/// ServerFamilies is typed by the EasyOpc ServerFamilies type; by its description, it names one
	/// or more server families.
	/// </summary>
	BriviNex.EasyOpc.ServerFamilies ServerFamilies
	{
		[System.ComponentModel.Description("The server family or families.")]
		get;
		set;
	}

	/// <summary>
	/// The dialog's identification of computer and server; null is rejected on assignment and reads
	/// are annotated never null.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.ServerDescriptor ServerDescriptor
	{
		[System.ComponentModel.Description("Identifies the computer and the OPC server.")]
		get;
		set;
	}

	/// <summary>
	/// ComputerElement and ServerElement have only getters, so clients read them as results of the
	/// dialog. Both are annotated CanBeNull and need a null check before use.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	BriviNex.BaseLib.Network.ComputerElement ComputerElement
	{
		[System.ComponentModel.Description("Information about the computer selected in the dialog box.")]
		get;
	}

	[JetBrains.Annotations.CanBeNull]
	BriviNex.EasyOpc.ServerElement ServerElement
	{
		[System.ComponentModel.Description("Information about the OPC server selected in the dialog box.")]
		get;
	}
}

#endregion
}
