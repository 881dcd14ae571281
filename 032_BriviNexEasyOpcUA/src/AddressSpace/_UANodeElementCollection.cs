/*
 * Declares the COM-visible list contract for UANodeElement objects: a positional indexer, Count,
 * enumeration and the usual add, insert and remove operations. The members shown reach elements by
 * position or by the element object, not by browse name. Item parameters are typed object, and the
 * Collection attribute names UANodeElement as the element type. The Guid and the member order fix
 * the COM identity and vtable layout, so members must not be reordered or inserted.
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
    /// A collection of OPC-UA node elements, keyed by their browse names.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("F0541F57-231E-4A80-83A2-23DA5BF73140")]
    [Description("A collection of OPC-UA node elements, keyed by their browse names.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Collection(typeof(UANodeElement))]
    [InterfaceKind(ComInterfaceKind.Dispatch, AllowWiderInputs = true)]
    [ContractClass(typeof(_UANodeElementCollectionContract))]
    public interface _UANodeElementCollection
    {
        /// <summary>
        /// Assigning null is declared invalid, with ArgumentNullException expected, and reads are
        /// annotated never null.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeElement this[int index] { [Description("Gets or sets the element at the specified index.")] get; set; }

        int Count { [Description("Gets the number of elements actually contained in the collection.")] get; }

        /// <summary>
        /// Non-generic IEnumerator, so each item comes out as object and managed callers must cast
        /// it to UANodeElement.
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
        /// Returns bool to report whether an element was found and removed, while RemoveAt returns
        /// nothing.
        /// </summary>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);
    }
}
