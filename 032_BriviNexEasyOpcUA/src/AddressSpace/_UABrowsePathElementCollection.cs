/*
 * Declares the COM-visible list contract for the elements of a browse path, plus prefix queries
 * that compare two paths element by element from their start. Item parameters are typed object
 * rather than UABrowsePathElement, so the compiler does not limit what a caller passes; the
 * Collection attribute names the element type. The indexer and CommonPrefix return the concrete
 * classes rather than interfaces. The Guid and the member order fix the COM identity and vtable
 * layout, so members must not be reordered or inserted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// A collection of browse path elements.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("3EEAC651-8E16-46E2-A07B-ADE95F8EC36F")]
    [Description("A collection of browse path elements.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Collection(typeof(UABrowsePathElement))]
    [InterfaceKind(ComInterfaceKind.Dispatch, AllowWiderInputs = true)]
    [ContractClass(typeof(_UABrowsePathElementCollectionContract))]
    public interface _UABrowsePathElementCollection
    {
        /// <summary>
        /// Assigning null is declared invalid, with ArgumentNullException as the expected outcome,
        /// and the getter is annotated never to return null.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePathElement this[int index] { [Description("Gets or sets the element at the specified index.")] get; set; }

        int Count { [Description("Gets the number of elements actually contained in the collection.")] get; }

        /// <summary>
        /// Non-generic IEnumerator, so each item comes out as object and managed callers must cast
        /// it to UABrowsePathElement.
        /// </summary>
        [Description("Returns an enumerator that iterates through a collection.")]
        [NotNull]
        IEnumerator GetEnumerator();

        [Description("Adds an object to the end of the collection.")]
        void Add([NotNull] object item);

        [Description("Removes all elements from the collection.")]
        void Clear();

        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);

        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);

        /// <summary>
        /// Returns bool, reporting whether a match was found and removed, while RemoveAt by
        /// position returns nothing.
        /// </summary>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);

        /// <summary>
        /// Example: for paths a/b/c and a/b/d the common prefix is a/b, and CommonPrefixLength
        /// returns 2. If the first elements already differ, the prefix is empty and the length is
        /// 0.
        /// </summary>
        [NotNull]
        [Description("Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        UABrowsePathElementCollection CommonPrefix([NotNull] object collection2);

        [Description("Determines length of the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        int CommonPrefixLength([NotNull] object collection2);

        /// <summary>
        /// Example: a/b is a prefix of a/b/c, but a/c is not. Put differently, IsPrefix holds
        /// exactly when CommonPrefixLength with the same argument equals the prefix's Count.
        /// </summary>
        [Description("Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.")]
        bool IsPrefix([NotNull] object prefix);
    }
}
