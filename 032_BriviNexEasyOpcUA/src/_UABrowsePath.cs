using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Parsing;

namespace BriviNex.EasyOpc.UA
{

////--------------------------------------------------------------------------------
/// <summary>
/// OPC-UA absolute browse path. A starting node, and sequence of browse path elements
/// that denotes a path from the starting node in the OPC-UA address space.
/// </summary>
/// <remarks>
/// <para>
/// For more information about this interface, see
/// <see href="@OpcUaStackHelp">OPC-UA Toolkit documentation</see>.
/// </para>
/// </remarks>
////--------------------------------------------------------------------------------

[InterfaceKind(ComInterfaceKind.DataContainer)]
[ComVisible(true)]
[Guid("36B8484E-1E5B-4D82-B542-787AC6FE74DA")]
[CLSCompliant(false)]
[ContractClass(typeof(_UABrowsePathContract))]
[Description("OPC-UA absolute browse path. A starting node, and sequence of browse path elements"
    + @" that denotes a path from the starting node in the OPC-UA address space.")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
public interface _UABrowsePath
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// Gets the Type of the current instance.
    /// </summary>
    //--------------------------------------------------------------------------------

    [CanBeNull]
    [Description("Gets the Type of the current instance.")]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    new Type GetType();

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The display string for the current object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Used in visual diagnostic.
    /// </para>
    /// </remarks>
    //--------------------------------------------------------------------------------

    [CanBeNull]
    // Ensure the property will work well with the debugger
    [DispId(0)]
    string DisplayString
    {
        // DispId 0 makes this the default member for COM scripting clients; unlike the other
        // interfaces here, this one does not declare InterfaceIsDual.
        [Description("The display string for the current object.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// A sequence of browse path elements that form the browse path, beginning from the
    /// starting node. May be an empty sequence.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    UABrowsePathElementCollection Elements
    {
        // Null is rejected with ArgumentNullException; an empty collection is valid and means the
        // path stops at the starting node.
        [Description("A sequence of browse path elements that form the browse path, beginning from the"
            + @" starting node. May be an empty sequence.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The starting node Id of the browse path.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    UANodeId StartingNodeId
    {
        // Null is rejected, so a null path is shown by a null node Id object (IsNull) rather than
        // by a null reference.
        [Description("The starting node Id of the browse path.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the current browse path represents is empty,
    /// i.e. contains no elements.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsEmpty
    {
        // IsEmpty is tied to the elements only, and IsNull to the starting node only, so a path
        // can be empty but not null, and the reverse.
        [Description("Determines whether the current browse path represents is empty,"
            + @" i.e. contains no elements.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the current browse path is null (has a null starting node Id).
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsNull
    {
        // A null starting node Id is a valid object with its own IsNull flag, not a null
        // reference, which the setter refuses.
        [Description("Determines whether the current browse path is null"
            + @" (has a null starting node Id).")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The length of the OPC-UA browse path, i.e.
    /// the count of the browse path elements it consists of.
    /// </summary>
    //--------------------------------------------------------------------------------

    int Length
    {
        // Counts elements only, so an empty path has Length 0 whatever its starting node is.
        [Description("The length of the OPC-UA browse path, i.e."
            + @" the count of the browse path elements it consists of.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Appends a browse name to the end of the current OPC-UA browse path.
    /// </summary>
    /// <param name="element"> A browse name (actually <see cref="UABrowsePathElement"/> object)
    /// to append to the current OPC-UA browse path. </param>
    //--------------------------------------------------------------------------------

    [Description("Appends a browse name to the end of the current browse path.")]
    void AppendElement([NotNull] object element);

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Appends a sequence of browse path elements to the end of the current OPC-UA browse path.
    /// </summary>
    /// <param name="more">
    /// An OPC-UA browse path (actually <see cref="UABrowsePathElementCollection"/> object)
    /// to append to the end of the current OPC-UA browse path.
    /// </param>
    //--------------------------------------------------------------------------------

    [Description("Appends a sequence of browse path elements to the end of"
        + @" the current OPC-UA browse path.")]
    void AppendRelative([NotNull] object more);

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Creates a new object that is a copy of the current instance.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Creates a new object that is a copy of the current instance.")]
    [NotNull]
    UABrowsePath Clone();

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Combines the current OPC-UA browse path with a given relative browse path string.
    /// </summary>
    /// <param name="more"> Relative browse path string to combine with the current OPC-UA browse path. </param>
    /// <param name="defaultNamespaceUriString">
    /// Optional. Namespace URI string to assume when no <b>namespaceUriString</b> could be obtained.
    /// </param>
    /// <exception cref="ArgumentException">
    /// <b>more</b> has invalid format.
    /// </exception>
    //--------------------------------------------------------------------------------

    [Description("Combines the current OPC-UA browse path with a given relative browse path string.")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    void Combine([CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Obtains the last browse path element of the current OPC-UA browse path.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Obtains the last browse path element of the current OPC-UA browse path.")]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [NotNull]
    UABrowsePathElement GetLastElement();

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Converts a browse path to a node descriptor.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Converts a browse path to a node descriptor.")]
    [NotNull]
    UANodeDescriptor ToUANodeDescriptor();

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Attempts to append a relative browse path string to the current OPC-UA browse path.
    /// </summary>
    /// <param name="more"> Relative browse path to append to the current OPC-UA browse path. </param>
    /// <param name="defaultNamespaceUriString">
    /// Optional. Namespace URI string to assume when no <b>namespaceUriString</b> could be obtained.
    /// </param>
    /// <param name="parsingFlags"> Parsing flags that control how the parsing should be performed. </param>
    /// <returns> <b>null</b> if operation succeeds; otherwise a string describing the error. </returns>
    //--------------------------------------------------------------------------------

    [Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    [CanBeNull]
    StringParsingError TryAppendRelative(UABrowsePathParsingFlags parsingFlags,
        [CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Attempts to combine the current OPC-UA browse path with a given browse path string.
    /// </summary>
    /// <param name="more"> Optional. Browse path string to combine with the current OPC-UA browse path. </param>
    /// <param name="defaultNamespaceUriString">
    /// Optional. Namespace URI string to assume when no <b>namespaceUriString</b> could be obtained.
    /// </param>
    /// <param name="parsingFlags"> Parsing flags that control how the parsing should be performed. </param>
    //--------------------------------------------------------------------------------

    [Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
    [CanBeNull]
    StringParsingError TryCombine(UABrowsePathParsingFlags parsingFlags,
        [CanBeNull] string more, [CanBeNull] string defaultNamespaceUriString);

}
////--------------------------------------------------------------------------------
}
