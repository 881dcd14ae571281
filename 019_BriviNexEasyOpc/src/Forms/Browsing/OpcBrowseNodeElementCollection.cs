/*
 * Adapts a typed list of OpcBrowseNodeElement objects for COM clients. The typed add, find, insert
 * and remove work comes from Collection<T>. The COM interface methods take plain object arguments,
 * reject null, cast them to OpcBrowseNodeElement and pass them to the matching typed base method.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// A collection of OpcBrowseNodeElements.
    /// </summary>
    [Serializable]
    [Guid("8F0517E4-6B9C-4BE7-911D-D8607312B35E")]
    [Description("A collection of OpcBrowseNodeElements.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_OpcBrowseNodeElementCollection))]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_OpcBrowseNodeElements")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Designable]
    public class OpcBrowseNodeElementCollection : Collection<OpcBrowseNodeElement>, _OpcBrowseNodeElementCollection
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public OpcBrowseNodeElementCollection()
        {
        }

        /// <summary>
        /// Creates and initializes a new instance of the class.
        /// </summary>
        public OpcBrowseNodeElementCollection([NotNull] IList<OpcBrowseNodeElement> list) : base(list)
        {
            // In C# the base constructor runs before this check. Collection<T> itself throws
            // ArgumentNullException for a null list and wraps the given list rather than copying
            // it, so later changes through either one show in both.
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        #endregion

        #region _OpcBrowseNodeElementCollection Members

        /// <summary>
        /// COM callers pass untyped values. A non-null item of another type fails the cast with
        /// InvalidCastException instead of being stored.
        /// </summary>
        void _OpcBrowseNodeElementCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            // Calls the typed Add, so any override of InsertItem in Collection<T> still runs for
            // COM additions.
            Add((OpcBrowseNodeElement)item);
        }

        /// <summary>
        /// Matching uses the element type's equality through the base Contains.
        /// </summary>
        bool _OpcBrowseNodeElementCollection.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return Contains((OpcBrowseNodeElement)item);
        }

        /// <summary>
        /// Returns the base class's typed enumerator, exposed only as the non-generic IEnumerator.
        /// </summary>
        System.Collections.IEnumerator _OpcBrowseNodeElementCollection.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns -1 when the element is absent.
        /// </summary>
        int _OpcBrowseNodeElementCollection.IndexOf(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return IndexOf((OpcBrowseNodeElement)item);
        }

        /// <summary>
        /// The base Insert throws ArgumentOutOfRangeException unless 0 &lt;= index &lt;= Count.
        /// </summary>
        void _OpcBrowseNodeElementCollection.Insert(int index, object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            Insert(index, (OpcBrowseNodeElement)item);
        }

        /// <summary>
        /// Returns false rather than throwing when the element is not in the collection.
        /// </summary>
        bool _OpcBrowseNodeElementCollection.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");
            return Remove((OpcBrowseNodeElement)item);
        }
        #endregion
    }
}
