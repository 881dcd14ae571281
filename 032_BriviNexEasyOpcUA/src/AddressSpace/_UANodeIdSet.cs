/*
 * Declares the COM-visible set contract for OPC-UA node ids. It covers membership operations and
 * bulk operations that either modify the current set or compare it with another one. Every item
 * and other parameter is typed object, and the Set attribute names UANodeId as the element type.
 * Unlike the list interfaces there is no indexer, and Add returns bool rather than void. The Guid
 * and the member order fix the COM identity and vtable layout, so members must not be reordered or
 * inserted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents a set of OPC-UA node IDs.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("6AAF2015-1F72-43F4-A301-7590BF3FA4A1")]
    [Description("Represents a set of OPC-UA node IDs.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Set(typeof(UANodeId))]
    [InterfaceKind(ComInterfaceKind.Set, AllowWiderInputs = true)]
    [ContractClass(typeof(_UANodeIdSetContract))]
    public interface _UANodeIdSet
    {
        int Count { [Description("Gets the number of elements that are contained in a set.")] get; }

        [Description("Adds the specified element to a set.")]
        bool Add([NotNull] object item);

        /// <summary>
        /// Non-generic IEnumerator, so each node id comes out as object and its order is not part
        /// of this contract.
        /// </summary>
        [Description("Returns an enumerator that iterates through a set.")]
        [NotNull]
        IEnumerator GetEnumerator();

        [Description("Removes all elements from a set.")]
        void Clear();

        [Description("Determines whether a set contains the specified element.")]
        bool Contains([NotNull] object item);

        [Description("Removes the specified element from a set.")]
        bool Remove([NotNull] object item);

        /// <summary>
        /// Example: {A, B} united with {B, C} becomes {A, B, C}; on the same inputs IntersectWith
        /// leaves {B} and ExceptWith leaves {A}.
        /// </summary>
        [Description("Modifies the current set to contain all elements that are present in itself, the specified set, or both.")]
        void UnionWith([NotNull] object other);

        [Description("Modifies the current set to contain only elements that are present in that object and in the specified set.")]
        void IntersectWith([NotNull] object other);

        [Description("Removes all elements in the specified set from the current set.")]
        void ExceptWith([NotNull] object other);

        /// <summary>
        /// Example: {A, B} with {B, C} becomes {A, C}, and with an equal set the result is empty.
        /// </summary>
        [Description("Modifies the current set to contain only elements that are present either in that set or in the specified set, but not both.")]
        void SymmetricExceptWith([NotNull] object other);

        [Description("Determines whether a set is a subset of the specified set.")]
        bool IsSubsetOf([NotNull] object other);

        [Description("Determines whether a set is a superset of the specified set.")]
        bool IsSupersetOf([NotNull] object other);

        /// <summary>
        /// A proper superset needs strictly more elements: {A, B} is a proper superset of {A} but
        /// not of {A, B}, although IsSupersetOf holds in both cases.
        /// </summary>
        [Description("Determines whether a set is a proper superset of the specified set.")]
        bool IsProperSupersetOf([NotNull] object other);

        /// <summary>
        /// Example: {A} is a proper subset of {A, B}, and every set is a subset, but never a proper
        /// subset, of itself.
        /// </summary>
        [Description("Determines whether a set is a proper subset of the specified set.")]
        bool IsProperSubsetOf([NotNull] object other);

        /// <summary>
        /// Example: {A, B} overlaps {B, C} but not {C}, and an empty set overlaps nothing.
        /// </summary>
        [Description("Determines whether the current set and a specified set share common elements.")]
        bool Overlaps([NotNull] object other);

        /// <summary>
        /// Order plays no part in the comparison: {A, B} equals {B, A}.
        /// </summary>
        [Description("Determines whether a set and the specified set contain the same elements.")]
        bool SetEquals([NotNull] object other);
    }
}
