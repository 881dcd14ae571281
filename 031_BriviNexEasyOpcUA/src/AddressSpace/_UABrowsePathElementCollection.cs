using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents an IList implementation that can be easily accessed thru COM and MarshalByRefObject. Declares the members exposed in COM.
    /// </summary>
    /// <seealso cref="UABrowsePathElementCollection"/>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("A collection of browse path elements.")]
    [Guid("3eeac651-8e16-46e2-a07b-ade95f8ec36f")]
    [InterfaceKind(ComInterfaceKind.DualOrDispatch, AllowWiderInputs = true)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [Collection(typeof(UABrowsePathElement))]
    public interface _UABrowsePathElementCollection
    {
        /// <overloads>
        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// </overloads>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UABrowsePathElement this[int index]
        {
            // Elements are strongly typed here, but Add, Insert and the search members take
            // object, because AllowWiderInputs lets COM clients pass variants.
            [Description("Gets or sets the element at the specified index.")]
            get;
            // Storing null raises ArgumentNullException, so enumeration and indexing never give
            // back a null element.
            set;
        }

        /// <summary>
        /// Gets the number of elements actually contained in the collection.
        /// </summary>
        int Count
        {
            // Count is the number of path elements, so it matches the Length of the browse path
            // that owns this collection.
            [Description("Gets the number of elements actually contained in the collection.")]
            get;
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        [Description("Returns an enumerator that iterates through a collection.")]
        [NotNull]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Adds an object to the end of the collection.
        /// </summary>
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
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);

        /// <summary>
        /// Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.
        /// </summary>
        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);

        /// <summary>
        /// Inserts an element into the collection at the specified index.
        /// </summary>
        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);

        /// <summary>
        /// Removes the first occurrence of a specific object from the collection.
        /// </summary>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);

        /// <summary>
        /// Removes the element at the specified index of the collection.
        /// </summary>
        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);

        /// <summary>
        /// Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.
        /// </summary>
        [Description("Determines the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        [NotNull]
        UABrowsePathElementCollection CommonPrefix([NotNull] object collection2);

        /// <summary>
        /// Determines length of the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.
        /// </summary>
        [Description("Determines length of the longest common prefix of the current OPC-UA browse path element collection and a given OPC-UA browse path element collection.")]
        int CommonPrefixLength([NotNull] object collection2);

        /// <summary>
        /// Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.
        /// </summary>
        /// <param name="prefix">
        /// The OPC-UA browse path element collection to check.
        /// </param>
        [Description("Determines whether a given OPC-UA browse path element collection is a prefix of the current browse path element collection.")]
        bool IsPrefix([NotNull] object prefix);
    }
}
