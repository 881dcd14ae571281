using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A collection of exceptions.
    /// </summary>
    [Description("A collection of exceptions.")]
    [Guid("0D999297-1513-4251-87A6-9349DDBCC427")]
    [InterfaceKind(ComInterfaceKind.DualInterface | ComInterfaceKind.EventInterface, AllowWiderInputs = true)]
    [Collection(typeof(Exception))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    [ComVisible(true)]
    public interface _ExceptionCollection
    {
        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        Exception this[int index]
        {
            // Indexes are zero-based, so valid reads run from 0 to Count - 1. Elements are
            // Exceptions, but Add, Insert, Contains, IndexOf and Remove take object, which matches
            // the wider inputs the COM kind allows.
            [Description("Gets or sets the element at the specified index.")]
            get;
            // Assigning null is declared to raise ArgumentNullException, so no slot holds null and
            // the getter never returns null.
            set;
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
        [Description("Returns an enumerator that iterates through a collection.")]
        [NotNull]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Gets the number of elements actually contained in the collection.
        /// </summary>
        /// <returns>The number of elements actually contained in the collection.</returns>
        int Count
        {
            // Count bounds the indexes accepted by the indexer and by RemoveAt. The interface is
            // both dual and an event interface, so member order fixes its COM layout and dispatch;
            // members must not be reordered or inserted mid-list.
            [Description("Gets the number of elements actually contained in the collection.")]
            get;
        }

        /// <summary>
        /// Adds an object to the end of the collection.
        /// </summary>
        /// <param name="item">The object to be added to the end of the collection.</param>
        [Description("Adds an object to the end of the collection.")]
        void Add([NotNull] object item);

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        [Description("Removes all elements from the collection.")]
        void Clear();

        /// <summary>
        /// Determines whether an element is in the collection.
        /// </summary>
        /// <param name="item">The object to locate in the collection.</param>
        /// <returns>true if item is found in the collection; otherwise, false.</returns>
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        /// <summary>
        /// Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.
        /// </summary>
        /// <param name="item">The object to locate in the collection.</param>
        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);

        /// <summary>
        /// Inserts an element into the collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which value should be inserted.</param>
        /// <param name="item">The object to insert.</param>
        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);

        /// <summary>
        /// Removes the first occurrence of a specific object from the collection.
        /// </summary>
        /// <param name="item">The object to remove from the collection.</param>
        /// <returns>
        /// true if the element is successfully removed; otherwise, false. This method also returns false if the element is not found in the original collection.
        /// </returns>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        /// <summary>
        /// Removes the element at the specified index of the collection.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);
    }
}
