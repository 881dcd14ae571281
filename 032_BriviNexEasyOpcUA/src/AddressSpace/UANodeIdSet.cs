/*
 * Implements a COM-visible set of OPC-UA node IDs by deriving from HashSet<UANodeId>, so
 * membership and set algebra follow the node IDs' equality and hash code. The explicit
 * _UANodeIdSet members accept Object arguments, which COM clients can pass. Each one casts its
 * argument to UANodeId or UANodeIdSet and forwards it to the matching HashSet method. The
 * serialization constructor lets the base HashSet restore its contents from SerializationInfo, and
 * Empty is declared to return a non-null set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.UA.Design;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
#pragma warning disable 1591

    /// <summary>
    /// <see cref="T:UANodeId"/> set.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Guid("0A007C33-D273-44D2-8EEA-FB4A77B26ACB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdSet))]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [System.ComponentModel.Description("Represents a set of OPC-UA node IDs.")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [Editor("BriviNex.EasyOpc.UA.Design.UANodeIdSetEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANodeIdSet : HashSet<UANodeId>, _UANodeIdSet
    {
        // ctors
        /// <summary>
        /// Constructor.
        /// </summary>
        public UANodeIdSet()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collection">The collection whose elements are copied to the new set.</param>
        public UANodeIdSet([NotNull] IEnumerable<UANodeId> collection)
            : base(collection)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(collection, "collection");
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected UANodeIdSet([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        /// <summary>
        /// Gets the instance of this class that contains no items.
        /// </summary>
        [NotNull]
        // ReSharper disable once AssignNullToNotNullAttribute
        public static UANodeIdSet Empty
        {
            get
            {
                // Promises callers a non-null result.
                ContractUtils.EnsuresNotNullResult<UANodeIdSet>();
                return default;

                // This is a stub for contract validation
            }
        }

        // methods
        #region Explicit _UANodeIdSet Interface Implementation
        bool _UANodeIdSet.Add(Object item)
        {
            // Casts the COM argument to UANodeId, so an object of any other type makes the cast
            // throw InvalidCastException. As with HashSet.Add, adding the same ID twice returns
            // true the first time and false the second.
            return base.Add((UANodeId) item);
        }

        /// <summary>
        /// Uses the same cast rule as Add and returns true only when an equal node ID is in the
        /// set.
        /// </summary>
        bool _UANodeIdSet.Contains(Object item)
        {
            return base.Contains((UANodeId) item);
        }

        void _UANodeIdSet.ExceptWith(Object other)
        {
            // Set operations cast their argument to UANodeIdSet rather than to any node ID
            // collection, so a COM caller must pass another UANodeIdSet; any other object throws
            // InvalidCastException. This method removes from this set every ID that the other set
            // contains.
            base.ExceptWith((UANodeIdSet) other);
        }

        IEnumerator _UANodeIdSet.GetEnumerator()
        {
            // Hands out the HashSet enumerator as a non-generic IEnumerator, so COM clients see
            // each item as an Object.
            return GetEnumerator();
        }

        void _UANodeIdSet.IntersectWith(Object other)
        {
            // Keeps only the IDs that are also in the other set; for example, {A,B,C} intersected
            // with {B,C,D} leaves {B,C}.
            base.IntersectWith((UANodeIdSet) other);
        }

        bool _UANodeIdSet.IsProperSubsetOf(Object other)
        {
            // A proper subset needs every ID here to be in the other set, and the other set must
            // hold at least one more; {A} is a proper subset of {A,B} but not of {A}.
            return base.IsProperSubsetOf((UANodeIdSet) other);
        }

        bool _UANodeIdSet.IsProperSupersetOf(Object other)
        {
            return base.IsProperSupersetOf((UANodeIdSet) other);
        }

        bool _UANodeIdSet.IsSubsetOf(Object other)
        {
            return base.IsSubsetOf((UANodeIdSet) other);
        }

        bool _UANodeIdSet.IsSupersetOf(Object other)
        {
            return base.IsSupersetOf((UANodeIdSet) other);
        }

        bool _UANodeIdSet.Overlaps(Object other)
        {
            // Returns true when the two sets share at least one ID.
            return base.Overlaps((UANodeIdSet) other);
        }

        bool _UANodeIdSet.Remove(Object item)
        {
            // Returns false and leaves the set unchanged when the ID was not present.
            return base.Remove((UANodeId) item);
        }

        bool _UANodeIdSet.SetEquals(Object other)
        {
            // Compares contents only, ignoring order: {A,B} equals {B,A}.
            return base.SetEquals((UANodeIdSet) other);
        }

        void _UANodeIdSet.SymmetricExceptWith(Object other)
        {
            // Leaves the IDs that are in exactly one of the two sets; {A,B} with {B,C} gives
            // {A,C}.
            base.SymmetricExceptWith((UANodeIdSet) other);
        }

        void _UANodeIdSet.UnionWith(Object other)
        {
            // Adds every ID of the other set, and IDs already present remain a single entry.
            base.UnionWith((UANodeIdSet) other);
        }
        #endregion

#pragma warning restore 1591
    }
}
