/*
 * Declares the COM-visible collection interface over UABrowseNodeDescriptor items. It offers an
 * int indexer with get and set, a read-only count, a non-generic enumerator, and list-style Add,
 * Clear, Contains, IndexOf, Insert, Remove and RemoveAt. The item parameters are typed object, in
 * line with AllowWiderInputs = true on InterfaceKind, while the indexer returns the concrete
 * element type named in the Collection attribute, so the signatures alone do not check element
 * types on input. Item arguments and element slots are annotated never null. Remove reports
 * success as a bool, and positions are zero-based, as the IndexOf description states.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UABrowseNodeDescriptorCollection'/>.
    /// </summary>
    [Guid("D55AB417-9E03-4CF5-8E60-275542861905")]
    [InterfaceKind(ComInterfaceKind.DualCollection, AllowWiderInputs = true)]
    [Collection(typeof(UABrowseNodeDescriptor))]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UABrowseNodeDescriptors")]
    [ComVisible(true)]
    [Description("A collection of UABrowseNodeDescriptors.")]
    public interface _UABrowseNodeDescriptorCollection
    {
        #region Properties
        /// <summary cref='UABrowseNodeDescriptorCollection.this'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UABrowseNodeDescriptor this[int index]
        {
            // Reads and writes use the same zero-based index, and the element returned is
            // annotated never null.
            [Description("Gets or sets the element at the specified index.")]
            get;
            // Null written here is the InvalidValue case declared on the indexer and is paired
            // with ArgumentNullException.
            set;
        }

        /// <summary cref='UABrowseNodeDescriptorCollection.Count'/>
        int Count
        {
            // Count is read-only; the collection grows and shrinks through the methods below.
            [Description("Gets the number of elements actually contained in the collection.")]
            get;
        }
        #endregion

        #region Methods
        /// <summary cref='UABrowseNodeDescriptorCollection.GetEnumerator'/>
        [NotNull]
        [Description("Returns an enumerator that iterates through a collection.")]
        IEnumerator GetEnumerator();

        /// <summary cref='UABrowseNodeDescriptorCollection.Add'/>
        [Description("Adds an object to the end of the collection.")]
        void Add([NotNull] object item);

        /// <summary cref='UABrowseNodeDescriptorCollection.Clear'/>
        [Description("Removes all elements from the collection.")]
        void Clear();

        /// <summary cref='UABrowseNodeDescriptorCollection.Contains'/>
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        /// <summary cref='UABrowseNodeDescriptorCollection.IndexOf'/>
        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);

        /// <summary cref='UABrowseNodeDescriptorCollection.Insert'/>
        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);

        /// <summary cref='UABrowseNodeDescriptorCollection.Remove'/>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        /// <summary cref='UABrowseNodeDescriptorCollection.RemoveAt'/>
        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);
        #endregion
    }
}
