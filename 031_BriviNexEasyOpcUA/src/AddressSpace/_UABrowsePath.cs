using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Parsing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents an instance of OPC-UA browse path that can be easily accessed thru COM and MarshalByRefObject. Declares the members exposed in COM.
    /// </summary>
    /// <seealso cref="UABrowsePath"/>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("OPC-UA absolute browse path. A starting node, and sequence of browse path elements that denotes a path from the starting node in the OPC-UA address space.")]
    [InterfaceKind(ComInterfaceKind.InterfaceIsIDispatch)]
    [Guid("36b8484e-1e5b-4d82-b542-787ac6fe74da")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UABrowsePath
    {
        /// <overloads>
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// </overloads>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // Placing the Description on the accessor rather than on the property is what COM type
            // library export picks up, because the property itself is exported as a get method.
            // DispId 0 makes this the default member, so scripting clients that print or convert
            // the object without naming a member get this string.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A sequence of browse path elements that form the browse path, beginning from the starting node. May be an empty sequence.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        UABrowsePathElementCollection Elements
        {
            // Setting a null collection is declared to raise ArgumentNullException, so the getter
            // can be relied on never to return null. An empty collection is allowed and means the
            // path ends at the starting node.
            [Description("A sequence of browse path elements that form the browse path, beginning from the starting node. May be an empty sequence.")]
            get;
            // The setter is kept despite CA2227 so that COM and designer clients, which cannot
            // call a constructor with arguments, can replace the whole element sequence.
            set;
        }

        /// <summary>
        /// The starting node Id of the browse path.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId StartingNodeId
        {
            // A null reference is rejected with ArgumentNullException. A null node Id object is
            // still accepted, and that is the state reported by IsNull.
            [Description("The starting node Id of the browse path.")]
            get;
            // Changing the starting node leaves the Elements untouched, so the same relative
            // elements are then resolved from the new node.
            set;
        }

        /// <summary>
        /// Determines whether the current browse path represents is empty, i.e. contains no elements.
        /// </summary>
        bool IsEmpty
        {
            // Emptiness depends only on the element count and not on the starting node, so a path
            // can be empty and not null, or null and not empty.
            [Description("Determines whether the current browse path represents is empty, i.e. contains no elements.")]
            get;
        }

        /// <summary>
        /// Determines whether the current browse path is null (has a null starting node Id).
        /// </summary>
        bool IsNull
        {
            // Null depends only on the starting node Id, so a path with elements but a null
            // starting node still reports null.
            [Description("Determines whether the current browse path is null (has a null starting node Id).")]
            get;
        }

        /// <summary>
        /// The length of the OPC-UA browse path, i.e. the count of the browse path elements it consists of.
        /// </summary>
        int Length
        {
            // Length is the element count, so zero here corresponds to IsEmpty being true. For
            // example, a path with three elements after its starting node has length 3.
            [Description("The length of the OPC-UA browse path, i.e. the count of the browse path elements it consists of.")]
            get;
        }

        /// <summary>
        /// Appends a browse name to the end of the current browse path.
        /// </summary>
        /// <param name="element">
        /// The new browse path element.
        /// </param>
        [Description("Appends a browse name to the end of the current browse path.")]
        void AppendElement([NotNull] object element);

        /// <summary>
        /// Appends a sequence of browse path elements to the end of the current OPC-UA browse path.
        /// </summary>
        /// <param name="more">
        /// A sequence of browse path elements to append to the browse path.
        /// </param>
        [Description("Appends a sequence of browse path elements to the end of the current OPC-UA browse path.")]
        void AppendRelative([NotNull] object more);

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        [NotNull]
        [Description("Creates a new object that is a copy of the current instance.")]
        UABrowsePath Clone();

        /// <summary>
        /// Combines the current OPC-UA browse path with a given relative browse path string.
        /// </summary>
        /// <param name="more">
        /// The browse path string that needs to be combined with this browse path.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace uri that needs to be assumed when the browse path parser encounters an element without
        /// an explicit namespace. When it is null, an explicit namespace URI is mandatory.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [Description("Combines the current OPC-UA browse path with a given relative browse path string.")]
        void Combine([CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);

        /// <summary>
        /// Obtains the last browse path element of the current OPC-UA browse path.
        /// </summary>
        /// <returns>
        /// The browse path element corresponding to the last node of the browse path.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        [Description("Obtains the last browse path element of the current OPC-UA browse path.")]
        UABrowsePathElement GetLastElement();

        /// <summary>
        /// Converts a browse path to a node descriptor.
        /// </summary>
        [NotNull]
        [Description("Converts a browse path to a node descriptor.")]
        UANodeDescriptor ToUANodeDescriptor();

        /// <summary>
        /// Attempts to append a relative browse path string to the current OPC-UA browse path.
        /// </summary>
        /// <param name="parsingFlags">
        /// Specifies the rules used by the parser, or the properties of the parsed string.
        /// </param>
        /// <param name="more">
        /// The relative browse path string that needs to be appended to this browse path.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace uri that needs to be assumed when the browse path parser encounters an element without
        /// an explicit namespace. When it is null, an explicit namespace URI is mandatory.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
        [Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
        [CanBeNull]
        StringParsingError TryAppendRelative(UABrowsePathParsingFlags parsingFlags, [CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);

        /// <summary>
        /// Attempts to combine the current OPC-UA browse path with a given browse path string.
        /// </summary>
        /// <param name="parsingFlags">
        /// Specifies the rules used by the parser, or the properties of the parsed string.
        /// </param>
        /// <param name="more">
        /// The browse path string that needs to be combined with this browse path.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace uri that needs to be assumed when the browse path parser encounters an element without
        /// an explicit namespace. When it is null, an explicit namespace URI is mandatory.
        /// </param>
        /// <returns>
        /// Null if the parser completed successfully. A <see cref="BaseLib.StringParsingError"/> object otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [CanBeNull]
        [Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        StringParsingError TryCombine(UABrowsePathParsingFlags parsingFlags, [CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);
    }
}
