/*
 * Holds an ordered list of UABrowseNodeElement items on a plain Collection, so changes raise no
 * notifications. The COM default interface takes items as object. Each explicit implementation
 * rejects null, casts to UABrowseNodeElement and calls the matching inherited typed method, so COM
 * and managed callers share one store and one equality rule.
 */
namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;

    #region Public Types

    #region UABrowseNodeElementCollection Class

    /// <summary>
    /// A collection of <see cref="UABrowseNodeElement"/>s.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_UABrowseNodeElementCollection))]
    [Guid("DD59B9AD-785E-49E9-A0CB-CB0ECA2CEF90")]
    [Description("A collection of UABrowseNodeElements.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UABrowseNodeElements")]
    [Designable]
    [Serializable]
    public class UABrowseNodeElementCollection : Collection<UABrowseNodeElement>, _UABrowseNodeElementCollection
    {
        #region Construction

        /// <summary>
        /// Default constructor. Initializes a new instance of the <see cref="UABrowseNodeElementCollection"/> class.
        /// </summary>
        public UABrowseNodeElementCollection()
        {
        }

        /// <summary>
        /// Constructor from a list. Initializes a new instance of the <see cref="UABrowseNodeElementCollection"/> class.
        /// </summary>
        /// <param name="list">The list that provides items for the contents of this instance.</param>
        public UABrowseNodeElementCollection([NotNull] IList<UABrowseNodeElement> list)
            : base(list)
        {
            // Rejects a null list with ArgumentNullException naming "list". The base keeps that
            // list as its storage without copying, so edits through either reference show in both.
            // A read-only list, such as an array, makes Add, Insert and Remove throw
            // NotSupportedException.
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        #endregion

        #region _UABrowseNodeElementCollection Members

        /// <summary>
        /// An object of another type fails the cast with InvalidCastException before anything is
        /// stored.
        /// </summary>
        void _UABrowseNodeElementCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            // Appends at the end, after the existing items.
            Add((UABrowseNodeElement)item);
        }

        /// <summary>
        /// A wrongly typed object throws on the cast rather than yielding false.
        /// </summary>
        bool _UABrowseNodeElementCollection.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return Contains((UABrowseNodeElement)item);
        }

        /// <summary>
        /// Exposes the typed enumerator through the non-generic IEnumerator the interface requires.
        /// Changing the collection during enumeration makes the next step throw.
        /// </summary>
        IEnumerator _UABrowseNodeElementCollection.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gives -1 when no equal element exists; null never reaches the search.
        /// </summary>
        int _UABrowseNodeElementCollection.IndexOf(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return IndexOf((UABrowseNodeElement)item);
        }

        /// <summary>
        /// Valid positions run from 0 to Count inclusive. For example, with 2 items, index 2
        /// appends and index 5 throws ArgumentOutOfRangeException.
        /// </summary>
        void _UABrowseNodeElementCollection.Insert(int index, object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            Insert(index, (UABrowseNodeElement)item);
        }

        /// <summary>
        /// Removes only the first equal element and returns false when none matches.
        /// </summary>
        bool _UABrowseNodeElementCollection.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return Remove((UABrowseNodeElement)item);
        }

        #endregion
    }

    #endregion

    #endregion
}
