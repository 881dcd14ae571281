using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Data;

namespace BriviNex.EasyOpc.UA
{

////--------------------------------------------------------------------------------
/// <summary>
/// A status code that describes the result of a service or operation.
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
[Guid("4B00D336-5728-47D1-B3CE-585C09DBE8E5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[CLSCompliant(false)]
[ContractClass(typeof(_UAStatusCodeContract))]
[Description("A status code that describes the result of a service or operation.")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
public interface _UAStatusCode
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
        // DispId 0 makes this the default member for COM scripting clients and for debugger
        // display, so it must not be renumbered.
        [Description("The display string for the current object.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The code bits of the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    int CodeBits
    {
        // CodeBits, FlagBits, Condition, Severity and the info properties are all views of the
        // same InternalValue, so setting one can change what the others read.
        [Description("The code bits of the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The condition code contained in the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    short Condition
    {
        // Declared as short, this exposes only a 16-bit part of the integer status value.
        [Description("The condition code contained in the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The flag bits of the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag")]
    int FlagBits
    {
        // Flag bits share the integer with the code bits, so writing here leaves the code bits in
        // InternalValue unchanged only if the implementation masks them.
        [Description("The flag bits of the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates that the status code contains info bits are associated with
    /// a data value returned from the Server.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool HasDataValueInfo
    {
        // Read-only; it follows from InfoType rather than being stored on its own.
        [Description("Indicates that the status code contains info bits are associated with"
            + @" a data value returned from the Server.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The type of information contained in the info bits.
    /// </summary>
    //--------------------------------------------------------------------------------

    UAInfoType InfoType
    {
        // LimitInfo, Overflow, SemanticsChanged and StructureChanged have meaning for a data value
        // only when this type shows that data value info is present.
        [Description("The type of information contained in the info bits.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The numerical (integer) value of the status code.
    /// </summary>
    //--------------------------------------------------------------------------------

    int InternalValue
    {
        // Declared as a signed int, so a status value whose top bit is set reads as a negative
        // number.
        [Description("The numerical (integer) value of the status code.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the status code is bad.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsBad
    {
        // IsBad, IsGood and IsUncertain are read-only views of Severity, so at most one of them is
        // expected to be true.
        [Description("Determines whether the status code is bad.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the status code is good.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsGood
    {
        [Description("Determines whether the status code is good.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the status code is uncertain.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsUncertain
    {
        [Description("Determines whether the status code is uncertain.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The limit bits associated with the data value.
    /// </summary>
    //--------------------------------------------------------------------------------

    UALimitInfo LimitInfo
    {
        // Writing this has meaning only while InfoType shows data value info is present.
        [Description("The limit bits associated with the data value.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates that not every detected change has been returned since the Server's queue
    /// buffer for the MonitoredItem reached its limit and had to purge out data.
    /// </summary>
    /// <remarks>
    /// <para>
    /// In subscription service context, indicates the Server's queue buffer for the MonitoredItem
    /// reached its limit and had to purge out data.
    /// </para>
    /// <para>
    /// In a read context, indicates the value was computed using one or more values
    /// that were from a known overflow period.
    /// </para>
    /// </remarks>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
    bool Overflow
    {
        // The meaning depends on context: in a subscription the server dropped queued changes; in
        // a read the value was computed from an overflow period.
        [Description("Indicates that not every detected change has been returned since the Server’s queue"
            + @" buffer for the MonitoredItem reached its limit and had to purge out data.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates whether the StatusCode represents a good, bad or uncertain condition.
    /// </summary>
    //--------------------------------------------------------------------------------

    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_StatusCode")]
    UASeverity Severity
    {
        // Writing Severity changes IsGood, IsBad and IsUncertain together, because all of them are
        // read from the same value.
        [Description("Indicates whether the StatusCode represents a good, bad or uncertain condition.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates that the semantics of the associated data value have changed.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool SemanticsChanged
    {
        [Description("Indicates that the semantics of the associated data value have changed.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Status information.
    /// </summary>
    //--------------------------------------------------------------------------------

    StatusInfo StatusInfo
    {
        // Read-only summary meant for display; it cannot be set directly, only through the other
        // bit properties.
        [Description("Status information.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates that the structure of the associated data value has changed since the last Notification.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool StructureChanged
    {
        [Description("Indicates that the structure of the associated data value has changed since the last Notification.")]
        get;
        set;
    }

}
////--------------------------------------------------------------------------------
}
