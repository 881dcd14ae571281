using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A collection of exceptions.
    /// </summary>
    // Includes set of more specific methods; also includes the Item[] property despite the original collection
    // does not have one.
    [Collection(typeof(Exception))]
    [InterfaceKind(ComInterfaceKind.DispatchAsReflection, AllowWiderInputs = true)]
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("A collection of exceptions.")]
    [Guid("0D999297-1513-4251-87A6-9349DDBCC427")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _ExceptionCollection
    {
        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="index">
        /// The zero-based index of the element to get or set.
        /// </param>
        /// <value>
        /// This interface contains own more specific item getter and setter; thus, is needed in automation interface.
        /// </value>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))] // Do not remove; used for generation of COM .DLL!
        Exception this[int index] { [Description("Gets or sets the element at the specified index.")] get; set; }

        /// <summary>
        /// Gets the number of elements actually contained in the collection.
        /// </summary>
        int Count { [Description("Gets the number of elements actually contained in the collection.")] get; }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        [Description("Returns an enumerator that iterates through a collection.")]
        [NotNull]
        IEnumerator GetEnumerator();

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
        /// <returns>
        /// true if <paramref name="item"/> is found in the collection; otherwise, false.
        /// </returns>
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        /// <summary>
        /// Searches for the specified object and 
        /// returns the zero-based index of the first occurrence within the entire collection.
        /// </summary>
        /// <param name="item">The object to locate in the collection.</param>
        /// <returns>
        /// The zero-based index of the first occurrence of <paramref name="item"/> within the entire collection,
        /// if found; otherwise, –1.
        /// </returns>
        [Description("Searches for the specified object and returns the zero-based index of the first " +
            "occurrence within the entire collection.")]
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
        /// true if <paramref name="item"/> was successfully removed from the collection.
        /// This method also returns false if item is not found
        /// in the original collection.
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
} // BriviNex.BaseLib
