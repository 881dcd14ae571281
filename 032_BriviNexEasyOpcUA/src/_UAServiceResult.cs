using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{

////--------------------------------------------------------------------------------
/// <summary>
/// The service result combines the status code and diagnostic information.
/// </summary>
/// <remarks>
/// <para>
/// Diagnostic information may include the nested error information (<see cref="InnerResult"/> property),
/// textual description of the status code (<see cref="Description"/> property),
/// and symbolic id of the status code (<see cref="QualifiedSymbolicId"/> property).
/// </para>
/// <para>
/// For more information about this interface, see
/// <see href="@OpcUaStackHelp">OPC-UA Toolkit documentation</see>.
/// </para>
/// </remarks>
////--------------------------------------------------------------------------------

[InterfaceKind(ComInterfaceKind.DataContainer)]
[ComVisible(true)]
[Guid("4fc070cc-3154-410d-8c6c-102d49b9e192")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[CLSCompliant(false)]
[ContractClass(typeof(_UAServiceResultContract))]
[Description("The service result combines the status code and diagnostic information.")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
public interface _UAServiceResult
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
    //--------------------------------------------------------------------------------

    [CanBeNull]
    // Ensure the property will work well with the debugger
    [DispId(0)]
    string DisplayString
    {
        // DispId 0 makes this the default member of the dual interface, so COM scripting clients
        // and the debugger read it when the object itself is used as a value; any other id would
        // break that.
        [Description("The display string for the current object.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Additional diagnostic/debugging information associated with the operation.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    string AdditionalInfo
    {
        // The getter is declared NotNull while the setter accepts null, so an implementation must
        // turn a null assignment into a non-null value before it can be read back.
        [Description("Additional diagnostic/debugging information associated with the operation.")]
        get;
        [CanBeNull]
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The localized description for the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    [CanBeNull]
    string Description
    {
        // Unlike AdditionalInfo, this property may be null on both read and write, so callers must
        // check before using the text.
        [Description("The localized description for the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Nested error information.
    /// </summary>
    //--------------------------------------------------------------------------------

    [CanBeNull]
    UAServiceResult InnerResult
    {
        // Each inner result can carry its own InnerResult, forming a chain; code walking it must
        // stop at the first null.
        [Description("Nested error information.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The qualified name of the symbolic identifier associated with the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    UAQualifiedName QualifiedSymbolicId
    {
        // Assigning null throws ArgumentNullException, as declared by the InvalidValue attribute,
        // which keeps the NotNull guarantee on the getter.
        [Description("The qualified name of the symbolic identifier associated with the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Returns a formatted string with the contents of the service result.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    string Text
    {
        // Read-only and never null, so it can be concatenated or logged without a check, unlike
        // DisplayString.
        [Description("Returns a formatted string with the contents of the service result.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The status code associated with the service result.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    UAStatusCode StatusCode
    {
        // Null is rejected with ArgumentNullException, so every service result always carries a
        // status code object.
        [Description("The status code associated with the service result.")]
        get;
        set;
    }

}
////--------------------------------------------------------------------------------
}
