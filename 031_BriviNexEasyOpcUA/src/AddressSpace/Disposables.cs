/*
 * Two COM-visible collection types for the OPC-UA address space: an ordered list of browse path
 * elements that can compare itself with another list by common prefix, and a hash set of node IDs.
 * The generic, strongly typed operations come from the .NET base classes Collection<T> and
 * HashSet<T>. The explicit interface members take object arguments for COM callers, check them for
 * null through Code Contracts, cast them to the element or collection type, and forward to the
 * typed member. The prefix methods build on one another: IsPrefix calls CommonPrefixLength, which
 * counts the lazily yielded sequence from CommonPrefix.
 */
namespace BriviNex.EasyOpc.UA.AddressSpace
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Represents a collection of browse path elements.
    /// </summary>
    [Serializable]
    [Description("A collection of browse path elements.")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComDefaultInterface(typeof(_UABrowsePathElementCollection))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Designable]
    [Guid("C693BD29-7C2B-4A89-86FB-216EBFDDF14D")]
    public class UABrowsePathElementCollection : System.Collections.ObjectModel.Collection<UABrowsePathElement>, _UABrowsePathElementCollection
    {
        #region Constructor(s), including conversions and copyers

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public UABrowsePathElementCollection()
        {
        }

        /// <summary>
        /// Creates a new instance of the class, initialized with a list of elements.
        /// </summary>
        /// <param name="list">The list.</param>
        public UABrowsePathElementCollection([NotNull] System.Collections.Generic.IList<UABrowsePathElement> list)
            :
            base(list)
        {
            // The check sits after the base call, so a null list reaches the Collection<T>
            // constructor first. That constructor wraps the given list rather than copying it, so
            // later changes made through either reference are seen by both.
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        #endregion


        #region Methods

        //
        // Methods
        //

        /// <summary>
        /// Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.
        /// </summary>
        /// <param name="collection2">The other collection.</param>
        /// <returns></returns>
        [Description("Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        [NotNull]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public IEnumerable<UABrowsePathElement> CommonPrefix([NotNull] UABrowsePathElementCollection collection2)
        {
            Contract.Requires<ArgumentNullException>(collection2 != null, "collection2");
            // Zip pairs elements by position and stops at the end of the shorter collection, so
            // the prefix is never longer than either one. For example, [A,B,C] against [A,B,D,E]
            // gives the pairs (A,A), (B,B) and (C,D), and the loop yields A and B.
            foreach (var elementPair in (this.Zip(collection2, (element1, element2) => new { Element1 = element1, Element2 = element2 })))
            {
                // The comparison uses the != operator as resolved for UABrowsePathElement. The
                // first unequal pair ends the prefix, so equal pairs after a mismatch are never
                // examined.
                if (elementPair.Element1 != elementPair.Element2)
                {
                    break;
                }
                // The element is taken from the current collection, and elements are yielded one
                // at a time as the caller enumerates.
                yield return elementPair.Element1;
            }
        }

        /// <summary>
        /// Determines length of the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.
        /// </summary>
        /// <param name="collection2">The other collection.</param>
        /// <returns></returns>
        [Description("Determines length of the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public int CommonPrefixLength([NotNull] UABrowsePathElementCollection collection2)
        {
            Contract.Requires<ArgumentNullException>(collection2 != null, "collection2");
            // Count enumerates the lazy prefix sequence in full on every call, and nothing is
            // cached. If either collection is empty, Zip produces no pairs and the length is 0.
            return this.CommonPrefix(collection2).Count();
        }

        /// <summary>
        /// Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.
        /// </summary>
        /// <param name="prefix">A OPC-UA browse path element collection.</param>
        /// <returns></returns>
        [Description("Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.")]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool IsPrefix([NotNull] UABrowsePathElementCollection prefix)
        {
            Contract.Requires<ArgumentNullException>(prefix != null, "prefix");
            // The prefix matches only when every one of its elements is used up by the common
            // prefix. For example, [A,B,C] with prefix [A,B] gives 2 == 2, which is true. An empty
            // prefix gives 0 == 0, which is true. [A] with prefix [A,B] gives 1 != 2, which is
            // false, because Zip stops at the shorter collection.
            return this.CommonPrefixLength(prefix) == prefix.Count;
        }

        #endregion


        #region _UABrowsePathElementCollection Members

        /// <summary>
        /// A COM caller passes the element as an object. If it is not a UABrowsePathElement, the
        /// cast throws InvalidCastException and nothing is added.
        /// </summary>
        void _UABrowsePathElementCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            this.Add((UABrowsePathElement)item);
        }

        UABrowsePathElementCollection _UABrowsePathElementCollection.CommonPrefix(object collection2)
        {
            Contract.Requires<ArgumentNullException>(collection2 != null, "collection2");
            // ToList runs the lazy sequence at once, so the returned collection wraps its own new
            // list of the prefix elements. COM callers therefore get a concrete collection instead
            // of a deferred sequence tied to this instance.
            return new UABrowsePathElementCollection(this.CommonPrefix((UABrowsePathElementCollection)collection2).ToList());
        }

        int _UABrowsePathElementCollection.CommonPrefixLength(object collection2)
        {
            Contract.Requires<ArgumentNullException>(collection2 != null, "collection2");
            // The argument must be a UABrowsePathElementCollection. Any other object, including
            // another kind of list, fails the cast.
            return this.CommonPrefixLength((UABrowsePathElementCollection)collection2);
        }

        bool _UABrowsePathElementCollection.IsPrefix(object prefix)
        {
            Contract.Requires<ArgumentNullException>(prefix != null, "prefix");
            return this.IsPrefix((UABrowsePathElementCollection)prefix);
        }

        /// <summary>
        /// Membership is decided by Collection&lt;T&gt;.Contains on the cast element, which uses
        /// the default equality comparer for UABrowsePathElement.
        /// </summary>
        bool _UABrowsePathElementCollection.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return this.Contains((UABrowsePathElement)item);
        }

        System.Collections.IEnumerator _UABrowsePathElementCollection.GetEnumerator()
        {
            // The generic enumerator that Collection<T> returns also implements the non-generic
            // IEnumerator, so it is returned directly.
            return this.GetEnumerator();
        }

        int _UABrowsePathElementCollection.IndexOf(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // IndexOf returns the position of the first matching element, or -1 when there is
            // none.
            return this.IndexOf((UABrowsePathElement)item);
        }

        void _UABrowsePathElementCollection.Insert(int index, object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // Collection<T>.Insert accepts an index from 0 to Count inclusive. Any other index
            // throws ArgumentOutOfRangeException.
            this.Insert(index, (UABrowsePathElement)item);
        }

        bool _UABrowsePathElementCollection.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // Only the first matching occurrence is removed. The result is false when no element
            // matches, and the collection is then unchanged.
            return this.Remove((UABrowsePathElement)item);
        }

        #endregion
    }

    /// <summary>
    /// Represents a set of OPC-UA node IDs.
    /// </summary>
    [Serializable]
    [Description("Represents a set of OPC-UA node IDs.")]
    [Editor("BriviNex.EasyOpc.UA.Design.UANodeIdSetEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdSet))]
    [ComVisible(true)]
    [Guid("0A007C33-D273-44D2-8EEA-FB4A77B26ACB")]
    [Designable]
    public class UANodeIdSet : System.Collections.Generic.HashSet<UANodeId>, _UANodeIdSet
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UANodeIdSet()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collection">The collection from which the elements are initially copied.</param>
        public UANodeIdSet([NotNull] System.Collections.Generic.IEnumerable<UANodeId> collection)
            : base(collection)
        {
            // HashSet<T> copies the elements into the new set, so duplicate node IDs collapse into
            // one under UANodeId equality. The null check runs after the base constructor, which
            // itself rejects a null collection.
            Contract.Requires<ArgumentNullException>(collection != null, "collection");
        }

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected UANodeIdSet([NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The base constructor keeps the serialization info, and the elements are restored
            // when the deserialization callback runs. The set is therefore not yet filled while
            // this body executes.
            Contract.Requires<ArgumentNullException>(info != null, "info");
        }

        /// <summary>
        /// A new instance of an empty set.
        /// </summary>
        [NotNull]
        public static UANodeIdSet Empty
        {
            get
            {
                // Every read creates a separate set, so a caller can modify the result without
                // affecting anyone else. Two reads never return the same instance.
                return new UANodeIdSet();
            }
        }

        #region _UANodeIdSet Members

        bool _UANodeIdSet.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // HashSet<T>.Add returns false and leaves the set unchanged when an equal node ID is
            // already present.
            return this.Add((UANodeId)item);
        }

        bool _UANodeIdSet.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return this.Contains((UANodeId)item);
        }

        void _UANodeIdSet.ExceptWith(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The other set must be a UANodeIdSet, not just any sequence of node IDs. The matching
            // node IDs are removed from this set in place.
            this.ExceptWith((UANodeIdSet)other);
        }

        System.Collections.IEnumerator _UANodeIdSet.GetEnumerator()
        {
            // The struct enumerator that HashSet returns is boxed, so that it can go across COM as
            // an IEnumerator.
            return base.GetEnumerator();
        }

        void _UANodeIdSet.IntersectWith(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Only the node IDs that are also in the other set remain, and the change is made to
            // this set in place.
            this.IntersectWith((UANodeIdSet)other);
        }

        bool _UANodeIdSet.IsProperSubsetOf(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The result is true only when every element here is also in the other set and the
            // other set has at least one element more. Two equal sets give false.
            return this.IsProperSubsetOf((UANodeIdSet)other);
        }

        bool _UANodeIdSet.IsProperSupersetOf(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The result is true only when this set contains all of the other set and at least one
            // element more. Two equal sets give false.
            return this.IsProperSupersetOf((UANodeIdSet)other);
        }

        bool _UANodeIdSet.IsSubsetOf(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Unlike the proper variant, two equal sets give true, and an empty set is a subset of
            // any set.
            return this.IsSubsetOf((UANodeIdSet)other);
        }

        bool _UANodeIdSet.IsSupersetOf(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Two equal sets give true, and any set is a superset of an empty set.
            return this.IsSupersetOf((UANodeIdSet)other);
        }

        bool _UANodeIdSet.Overlaps(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The result is true when at least one node ID appears in both sets. An empty set on
            // either side gives false.
            return this.Overlaps((UANodeIdSet)other);
        }

        bool _UANodeIdSet.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // The result is false when the node ID is not in the set, and the set is then
            // unchanged.
            return this.Remove((UANodeId)item);
        }

        bool _UANodeIdSet.SetEquals(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Equality of the sets ignores order, so {a,b} and {b,a} are equal.
            return this.SetEquals((UANodeIdSet)other);
        }

        void _UANodeIdSet.SymmetricExceptWith(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Afterwards this set holds the elements found in exactly one of the two sets. For
            // example, {a,b} combined with {b,c} leaves {a,c}.
            this.SymmetricExceptWith((UANodeIdSet)other);
        }

        void _UANodeIdSet.UnionWith(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Node IDs from the other set are added to this set, and those already present are
            // left as they are.
            this.UnionWith((UANodeIdSet)other);
        }

        #endregion

    }
}
