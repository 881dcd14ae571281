/*
 * A list of browse path elements, built on Collection<T>, that can compute the longest common
 * prefix with another such list and exposes its list operations to COM through object-typed
 * explicit members. Most COM members cast their argument to the element or collection type and
 * forward to the typed member, so both entry points share that behavior. The contract class below
 * states that the object arguments of the COM members must be non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

/// <summary>
/// A collection of browse path elements.
/// </summary>
[System.Serializable]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
[ComVisible(true)]
[ComDefaultInterface(typeof(_UABrowsePathElementCollection))]
[ClassInterface(ClassInterfaceType.None)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Contracts", "CC1080")]
[Description("A collection of browse path elements.")]
[DesignableAttribute]
[Guid("C693BD29-7C2B-4A89-86FB-216EBFDDF14D")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public partial class UABrowsePathElementCollection : System.Collections.ObjectModel.Collection<UABrowsePathElement>, _UABrowsePathElementCollection
{
    /// <summary>
    /// Creates an empty collection.
    /// </summary>
    public UABrowsePathElementCollection()
    {
    }

    /// <summary>
    /// Creates a collection based on the elements of the given list.
    /// </summary>
    /// <param name="list"></param>
    public UABrowsePathElementCollection([NotNull]IList<UABrowsePathElement> list) :
        base(list)
    {
        // base(list) runs first and wraps the given list rather than copying it, so later changes
        // to that list show in this collection; a null list is already rejected by the
        // Collection<T> constructor with ArgumentNullException.
        ContractUtils.RequiresNotNull(list, "list");
    }

    /// <summary>
    /// Expression returning the common prefix of this instance and of <paramref name="collection2"/>.
    /// </summary>
    /// <param name="collection2"></param>
    /// <returns></returns>
    [Description("Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
    [PureAttribute, NotNull]
    [System.Diagnostics.Contracts.Pure]
    public IEnumerable<UABrowsePathElement> CommonPrefix([NotNull] UABrowsePathElementCollection collection2)
    {
        // The method is an iterator: elements are produced lazily as the caller enumerates, and
        // the using blocks dispose both enumerators even if the caller stops early.
        ContractUtils.RequiresNotNull(collection2, "collection2");
        ContractUtils.EnsuresNotNullResult<IEnumerable<UABrowsePathElement>>();

        using (var enumerator1 = this.GetEnumerator())
        using (var enumerator2 = collection2.GetEnumerator())
        {
            // The && order matters: both lists are advanced before comparing, and the loop ends at
            // the first unequal pair or when either list runs out. Example: [A, B, C] with [A, B,
            // D] yields A then B; if either list is empty, nothing is yielded. Elements are
            // compared with ==, which for UABrowsePathElement is reference equality unless that
            // type overloads the operator.
            while (enumerator1.MoveNext() && enumerator2.MoveNext() && enumerator1.Current == enumerator2.Current)
            {
                // Only elements of this instance are yielded; at this point each equals the other
                // list's element under ==.
                UABrowsePathElement element = enumerator1.Current;
                System.Diagnostics.Contracts.Contract.Assert(element != null);
                yield return element;
            }
        }
    }

    /// <summary>
    /// Determines whether <paramref name="prefix"/> is a prefix of this instance.
    /// </summary>
    /// <param name="prefix">OPC-UA browse path element collection</param>
    /// <returns>True if this object is a prefix of given browse path element collection.</returns>
    [PureAttribute]
    [Description("Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [System.Diagnostics.Contracts.Pure]
    public bool IsPrefix([NotNull] UABrowsePathElementCollection prefix)
    {
        ContractUtils.RequiresNotNull(prefix, "prefix");
        return default(bool);
    }

    #region Implementation of _UABrowsePathElementCollection

    void _UABrowsePathElementCollection.Add(object item)
    {
        // COM callers pass an object; the cast throws InvalidCastException for any other type,
        // while null passes the cast and reaches Collection<T>.Add.
        this.Add((UABrowsePathElement)item);
    }

    UABrowsePathElementCollection _UABrowsePathElementCollection.CommonPrefix(object collection2)
    {
        // ToList runs the lazy prefix to completion, so the returned collection is a snapshot that
        // later changes to either source do not alter.
        return new UABrowsePathElementCollection(this.CommonPrefix((UABrowsePathElementCollection)collection2).ToList());
    }

    int _UABrowsePathElementCollection.CommonPrefixLength(object collection2)
    {
        // Casts like the other COM members; an argument of another type throws
        // InvalidCastException before any comparison.
        return this.CommonPrefixLength((UABrowsePathElementCollection)collection2);
    }

    bool _UABrowsePathElementCollection.IsPrefix(object prefix)
    {
        return this.IsPrefix((UABrowsePathElementCollection)prefix);
    }

    #endregion

    #region Implementation of _Collection

    bool _UABrowsePathElementCollection.Contains(object item)
    {
        return this.Contains((UABrowsePathElement)item);
    }

    System.Collections.IEnumerator _UABrowsePathElementCollection.GetEnumerator()
    {
        ContractUtils.EnsuresNotNullResult<System.Collections.IEnumerator>();
        return default(System.Collections.IEnumerator);
    }

    int _UABrowsePathElementCollection.IndexOf(object item)
    {
        // Collection<T>.IndexOf returns -1 when the item is absent.
        return this.IndexOf((UABrowsePathElement)item);
    }

    void _UABrowsePathElementCollection.Insert(int index, object item)
    {
        // Insert accepts an index from 0 to Count inclusive; outside that range Collection<T>
        // throws ArgumentOutOfRangeException.
        this.Insert(index, (UABrowsePathElement)item);
    }

    bool _UABrowsePathElementCollection.Remove(object item)
    {
        // Returns false instead of throwing when the item is absent.
        return this.Remove((UABrowsePathElement)item);
    }

    #endregion
}

/// <summary>
/// Code Contracts contract class for the COM interface: each object-taking member it implements
/// requires a non-null argument, which keeps null out of the matching casts above when contracts
/// are checked. Indexer, Count, GetEnumerator, Clear and RemoveAt stay abstract and state no
/// condition.
/// </summary>
[System.Diagnostics.Contracts.ContractClassFor(typeof(_UABrowsePathElementCollection))]
internal abstract class _UABrowsePathElementCollectionContract : _UABrowsePathElementCollection
{
    #region Implementation of _UABrowsePathElementCollection

    public abstract UABrowsePathElement this[int index] { get; set; }
    public abstract int Count { get; }

    public void Add(object item)
    {
        ContractUtils.RequiresNotNull(item, "item");
    }

    public bool Contains(object item)
    {
        ContractUtils.RequiresNotNull(item, "item");
        return default(bool);
    }

    public abstract System.Collections.IEnumerator GetEnumerator();

    public int IndexOf(object item)
    {
        ContractUtils.RequiresNotNull(item, "item");
        return default(int);
    }

    public void Insert(int index, object item)
    {
        ContractUtils.RequiresNotNull(item, "item");
    }

    public bool Remove(object item)
    {
        ContractUtils.RequiresNotNull(item, "item");
        return default(bool);
    }

    public abstract void Clear();

    public abstract void RemoveAt(int index);

    public UABrowsePathElementCollection CommonPrefix(object collection2)
    {
        ContractUtils.RequiresNotNull(collection2, "collection2");
        ContractUtils.EnsuresNotNullResult<IEnumerable<UABrowsePathElement>>();
        return default(UABrowsePathElementCollection);
    }

    public bool IsPrefix(object prefix)
    {
        ContractUtils.RequiresNotNull(prefix, "prefix");
        return default(bool);
    }

    #endregion
}

} // namespace BriviNex.EasyOpc.UA.AddressSpace
