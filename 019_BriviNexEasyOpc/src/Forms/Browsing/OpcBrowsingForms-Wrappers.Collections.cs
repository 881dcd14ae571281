/*
 * Declares two COM-visible collection contracts used by the browsing types: one holds
 * OpcBrowseNodeDescriptor items and the other holds OpcBrowseNodeElement items. Both have the same
 * members and differ only in element type, description and interface Guid. Reads go through a
 * typed indexer. Add, Contains, IndexOf, Insert and Remove take their item as object, so a
 * late-bound caller can pass any value, and the element type is stated only by the indexer and the
 * Collection attribute. Edits by position (Insert, RemoveAt, the indexer) and lookups by value
 * (Contains, IndexOf, Remove) share one zero-based order.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
#region Type declarations

/// <summary>
/// The Guid fixes the interface identity that COM clients bind to. No InterfaceType attribute is
/// given, so the runtime exports the interface as dual, and its vtable slots follow declaration
/// order; moving or inserting a member shifts the slots of every member after it.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[BriviNex.BaseLib.Annotations.Collection(typeof(OpcBrowseNodeDescriptor))]
[System.ComponentModel.Description("A collection of OpcBrowseNodeDescriptors.")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_OpcBrowseNodeDescriptors")]
[System.Runtime.InteropServices.Guid("A92E4086-E2D0-4B07-8E19-5D7B5B0A3364")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dispatch, AllowWiderInputs = true)]
public interface _OpcBrowseNodeDescriptorCollection
{
	/// <summary>
	/// Reads are annotated never null, and null is declared an invalid value for assignment, paired
	/// with ArgumentNullException.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeDescriptor this[int index]
	{
		[System.ComponentModel.Description("Gets or sets the element at the specified index.")]
		get;
		set;
	}

	int Count
	{
		[System.ComponentModel.Description("Gets the number of elements actually contained in the collection.")]
		get;
	}

	/// <summary>
	/// A GetEnumerator method returning the non-generic IEnumerator is what COM interop exposes as
	/// the enumeration member, so Visual Basic and script clients can loop over the collection with
	/// For Each.
	/// </summary>
	[System.ComponentModel.Description("Returns an enumerator that iterates through a collection.")]
	[JetBrains.Annotations.NotNull]
	System.Collections.IEnumerator GetEnumerator();

	/// <summary>
	/// The item is typed as object, not as the element type, so nothing in this signature rejects a
	/// wrong kind of value.
	/// </summary>
	[System.ComponentModel.Description("Adds an object to the end of the collection.")]
	void Add([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Removes all elements from the collection.")]
	void Clear();

	[System.ComponentModel.Description("Determines whether an element is in the collection.")]
	bool Contains([JetBrains.Annotations.NotNull] object item);

	/// <summary>
	/// Only the first match is reported, so this call does not find duplicates after it; the result
	/// indexes the same order that the indexer, Insert and RemoveAt use.
	/// </summary>
	[System.ComponentModel.Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
	int IndexOf([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Inserts an element into the collection at the specified index.")]
	void Insert(int index, [JetBrains.Annotations.NotNull] object item);

	/// <summary>
	/// The bool result tells whether a match was removed, and only the first occurrence goes;
	/// RemoveAt covers removal at a known position.
	/// </summary>
	[System.ComponentModel.Description("Removes the first occurrence of a specific object from the collection.")]
	bool Remove([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Removes the element at the specified index of the collection.")]
	void RemoveAt(int index);
}

/// <summary>
/// Same contract as the descriptor collection above, with its own Guid; here the indexer returns
/// OpcBrowseNodeElement items and the object-typed parameters take element items.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[System.CLSCompliant(false)]
[BriviNex.BaseLib.Annotations.Collection(typeof(OpcBrowseNodeElement))]
[System.ComponentModel.Description("A collection of OpcBrowseNodeElements.")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_OpcBrowseNodeElements")]
[System.Runtime.InteropServices.Guid("24D5CF0C-88BF-446B-BA78-BBDC022D1EBE")]
[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Dispatch, AllowWiderInputs = true)]
public interface _OpcBrowseNodeElementCollection
{
	/// <summary>
	/// Same null rule as the descriptor collection's indexer: reads are annotated NotNull and
	/// assigning null is paired with ArgumentNullException.
	/// </summary>
	[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
	[JetBrains.Annotations.NotNull]
	BriviNex.EasyOpc.Forms.Browsing.OpcBrowseNodeElement this[int index]
	{
		[System.ComponentModel.Description("Gets or sets the element at the specified index.")]
		get;
		set;
	}

	int Count
	{
		[System.ComponentModel.Description("Gets the number of elements actually contained in the collection.")]
		get;
	}

	[System.ComponentModel.Description("Returns an enumerator that iterates through a collection.")]
	[JetBrains.Annotations.NotNull]
	System.Collections.IEnumerator GetEnumerator();

	[System.ComponentModel.Description("Adds an object to the end of the collection.")]
	void Add([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Removes all elements from the collection.")]
	void Clear();

	[System.ComponentModel.Description("Determines whether an element is in the collection.")]
	bool Contains([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
	int IndexOf([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Inserts an element into the collection at the specified index.")]
	void Insert(int index, [JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Removes the first occurrence of a specific object from the collection.")]
	bool Remove([JetBrains.Annotations.NotNull] object item);

	[System.ComponentModel.Description("Removes the element at the specified index of the collection.")]
	void RemoveAt(int index);
}

#endregion
}
