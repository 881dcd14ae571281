/*
 * Lets COM clients use the collection through _UANodeElementCollection, whose members take plain
 * objects: each rejects null with ArgumentNullException, casts the argument to UANodeElement and
 * forwards to the matching Collection<T> member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    #region Interface and class declaration

    [Serializable]
    [Guid("F10BE69C-6077-4A5C-A76E-EBD079098D6F")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UANodeElementCollection))]
    public partial class UANodeElementCollection : _UANodeElementCollection
    {
        void _UANodeElementCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // An object that is not a UANodeElement makes the cast throw InvalidCastException
            // before anything is added.
            Add((UANodeElement)item);
        }

        bool _UANodeElementCollection.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return Contains((UANodeElement)item);
        }

        IEnumerator _UANodeElementCollection.GetEnumerator()
        {
            // Gives the non-generic view of the typed enumerator, which yields the elements in
            // index order.
            return GetEnumerator();
        }

        int _UANodeElementCollection.IndexOf(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return IndexOf((UANodeElement)item);
        }

        void _UANodeElementCollection.Insert(int index, object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // Collection<T> throws ArgumentOutOfRangeException unless index is from 0 up to Count;
            // an index equal to Count appends.
            Insert(index, (UANodeElement)item);
        }

        bool _UANodeElementCollection.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // Returns false, without throwing, when the element is not found.
            return Remove((UANodeElement)item);
        }
    }

    #endregion
}
