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
    /// Represents a collection of UANodeElements that can be
    /// easily accessed thru COM and MarshalByRefObject. Declares the members exposed in COM.
    /// </summary>
    /// <seealso cref="UANodeElementCollection"/>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("A collection of OPC-UA node elements, keyed by their browse names.")]
    [Guid("f0541f57-231e-4a80-83a2-23da5bf73140")]
    [InterfaceKind(ComInterfaceKind.DualOrDispatch, AllowWiderInputs = true)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [Collection(typeof(UANodeElement))]
    public interface _UANodeElementCollection
    {
        /// <overloads>
        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// </overloads>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeElement this[int index]
        {
            // Items are strongly typed here, while Add and the search members take object so that
            // COM variant callers can use them.
            [Description("Gets or sets the element at the specified index.")]
            get;
            // Storing null raises ArgumentNullException. The collection is described as keyed by
            // browse names, but that key is not enforced here.
            set;
        }

        /// <summary>
        /// Gets the number of elements actually contained in the collection.
        /// </summary>
        int Count
        {
            // This counts the node elements actually stored, which is the number of nodes a browse
            // returned once they are in the collection.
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
    }
}
