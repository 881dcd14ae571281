/*
 * Holds an ordered list of UABrowseNodeDescriptor items and, through ObservableCollection, raises
 * change notifications whenever items are added, inserted, removed or replaced. The COM default
 * interface exposes the same operations with object-typed parameters. Each explicit implementation
 * first rejects null, then casts to UABrowseNodeDescriptor and forwards to the typed inherited
 * method. Both routes therefore share one item store and one stream of notifications.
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

    #region UABrowseNodeDescriptorCollection Class

    /// <summary>
    /// A collection of <see cref="UABrowseNodeDescriptor"/>s.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_UABrowseNodeDescriptorCollection))]
    [Guid("085292E1-55BC-46BB-9C56-0FCB914533D9")]
    [Description("A collection of UABrowseNodeDescriptors.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UABrowseNodeDescriptors")]
    [Designable]
    [Serializable]
    public class UABrowseNodeDescriptorCollection : ObservableCollection<UABrowseNodeDescriptor>, _UABrowseNodeDescriptorCollection
    {
        #region Construction

        /// <summary>
        /// Default constructor. Initializes a new instance of the <see cref="UABrowseNodeDescriptorCollection"/> class.
        /// </summary>
        public UABrowseNodeDescriptorCollection()
        {
        }

        /// <summary>
        /// Constructor from a list. Initializes a new instance of the <see cref="UABrowseNodeDescriptorCollection"/> class.
        /// </summary>
        /// <param name="list">The list that provides items for the contents of this instance.</param>
        public UABrowseNodeDescriptorCollection([NotNull] IList<UABrowseNodeDescriptor> list)
            : base(list)
        {
            // Rejects a null list with ArgumentNullException naming "list". The base constructor
            // copies the given items, so later changes to that list do not show up here.
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        #endregion

        #region _UABrowseNodeDescriptorCollection Members

        /// <summary>
        /// COM callers pass items as object; anything that is not a UABrowseNodeDescriptor makes
        /// the cast throw InvalidCastException.
        /// </summary>
        void _UABrowseNodeDescriptorCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            // Goes through the typed Add, so observers get the same CollectionChanged event as for
            // managed callers.
            Add((UABrowseNodeDescriptor)item);
        }

        /// <summary>
        /// Unlike the generic Contains, an object of another type throws on the cast instead of
        /// returning false.
        /// </summary>
        bool _UABrowseNodeDescriptorCollection.Contains(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return Contains((UABrowseNodeDescriptor)item);
        }

        /// <summary>
        /// Returns the typed enumerator as the non-generic IEnumerator that the interface declares.
        /// </summary>
        IEnumerator _UABrowseNodeDescriptorCollection.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the zero-based position, or -1 when no equal descriptor is present; null is
        /// rejected instead of searched for.
        /// </summary>
        int _UABrowseNodeDescriptorCollection.IndexOf(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return IndexOf((UABrowseNodeDescriptor)item);
        }

        /// <summary>
        /// The index may range from 0 to Count inclusive, and Count appends. For example, with 3
        /// items, index 3 adds at the end and index 4 throws ArgumentOutOfRangeException.
        /// </summary>
        void _UABrowseNodeDescriptorCollection.Insert(int index, object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            Insert(index, (UABrowseNodeDescriptor)item);
        }

        /// <summary>
        /// Removes the first equal item and reports whether one was found; a missing item gives
        /// false, not an exception.
        /// </summary>
        bool _UABrowseNodeDescriptorCollection.Remove(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, "item");

            return Remove((UABrowseNodeDescriptor)item);
        }

        #endregion
    }

    #endregion

    #endregion
}
