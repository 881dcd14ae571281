/*
 * Declares the COM-visible collection interface for a list of index ranges, one range per array
 * dimension. The list as a whole can pick out a whole array, a single element or a continuous
 * span. The members mirror IList and ReadOnlyCollectionBase, but item parameters are typed object
 * so that late-bound COM callers can pass elements; the Collection attribute names UAIndexRange as
 * the element type. Beyond list handling, the list yields its OPC-UA numeric range string and the
 * element count it describes, in both 32-bit and 64-bit form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// List of index ranges. Can be used to identify the whole array, a single element of a structure or an array,
    /// or a single range of indexes for arrays.
    /// </summary>
    [ComVisible(true), Guid("1C890D25-D1FA-49EF-A5DB-077F9176324F"), InterfaceKind(ComInterfaceKind.DualEx, AllowWiderInputs = true)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAIndexRangeListContract))]
    [Collection(typeof(UAIndexRange))]
    [Description("List of index ranges. Can be used to identify the whole array, a single element of a structure or an array, or a single range of indexes for arrays.")]
    public interface _UAIndexRangeList
    {
        /// <summary>
        /// The indexer returns a typed UAIndexRange, unlike the object-typed list methods below.
        /// Null is declared an invalid value to assign.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAIndexRange this[int index] { [Description("Gets or sets the element at the specified index.")] get; set; }

        // ReadOnlyCollectionBase

        int Count { [Description("Gets the number of elements actually contained in the collection.")] get; }

        /// <summary>
        /// This returns the non-generic IEnumerator, which COM clients can enumerate.
        /// </summary>
        [Description("Returns an enumerator that iterates through a collection.")]
        [NotNull]
        IEnumerator GetEnumerator();

        // IList

        [Description("Adds an object to the end of the collection.")]
        void Add([NotNull] object item);

        /// <summary>
        /// Clear removes every range, which leaves Count at zero.
        /// </summary>
        [Description("Removes all elements from the collection.")]
        void Clear();

        /// <summary>
        /// Contains and the members after it take object instead of UAIndexRange, so COM callers
        /// can pass items without a typed reference. Each item parameter is annotated NotNull.
        /// </summary>
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        /// <summary>
        /// IndexOf returns the zero-based index of the first match, so the position of a duplicate
        /// later in the list is not reported.
        /// </summary>
        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);

        /// <summary>
        /// Insert places the item at the given zero-based index, and items from that position
        /// onward move up by one.
        /// </summary>
        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);

        /// <summary>
        /// Remove returns bool, unlike IList.Remove, which returns void. Only the first matching
        /// occurrence is removed.
        /// </summary>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        /// <summary>
        /// RemoveAt takes a zero-based position, in the same index space as the indexer.
        /// </summary>
        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);

        // UAIndexRangeList

        int ArrayLength { [Description("A 32-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")] get; }

        /// <summary>
        /// This is never null. It renders the ranges in the OPC-UA numeric range string form, where
        /// dimensions are separated by commas and bounds by a colon. For example, ranges 1..3 and
        /// 0..2 give "1:3,0:2".
        /// </summary>
        [NotNull]
        string AsString { [Description("The index range list expressed as a string that conforms with OPC-UA numeric range string specification.")] get; }

        /// <summary>
        /// This is the 64-bit counterpart of ArrayLength. By the descriptions, both count the
        /// elements across all dimensions; for example, spans of 3 and 3 give 3 × 3 = 9. The
        /// suppression covers the VBScript compatibility of the long type, and ArrayLength offers
        /// the same count as an int.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
        long LongArrayLength { [Description("A 64-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")] get; }
    }
}
