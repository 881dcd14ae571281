using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{

////--------------------------------------------------------------------------------
/// <summary>
/// Contains subscription parameters (such as the publishing interval).
/// </summary>
/// <remarks>
/// <para>
/// If a parameter has <b>null</b>, <b>Nothing</b> or <b>0</b> value,
/// it means that the default parameter will be used.
/// </para>
/// <para>
/// For more information about this interface, see
/// <see href="@OpcUaStackHelp">OPC-UA Toolkit documentation</see>.
/// </para>
/// </remarks>
////--------------------------------------------------------------------------------

[InterfaceKind(ComInterfaceKind.DataContainer)]
[ComVisible(true)]
[Guid("5d75ae7b-22d0-4777-894a-b355351b8417")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[CLSCompliant(false)]
[ContractClass(typeof(_UASubscriptionParametersContract))]
[MembersFrom(typeof(_Parameters))]
[Description("Contains subscription parameters (such as the publishing interval).")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
public interface _UASubscriptionParameters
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
        // DispId 0 makes this the default member for COM scripting clients and for debugger
        // display.
        [Description("The display string for the current object.")]
        get;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// A symbolic name of the current parameter combination
    /// if it has a standard name. Empty otherwise.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    string StandardName
    {
        // Reads as empty, not null, when the combination has no standard name, so a null
        // assignment must be stored as empty.
        [Description("A symbolic name of the current parameter combination"
            + @" if it has a standard name. Empty otherwise.")]
        get;
        [CanBeNull]
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Indicates the relative priority of the Subscription.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The value is from 0 to 255, where 0 is the lowest priority.
    /// </para>
    /// </remarks>
    //--------------------------------------------------------------------------------

    byte Priority
    {
        // The full byte range 0 to 255 is valid, so out-of-range checks are not needed; 0 is the
        // lowest priority.
        [Description("Indicates the relative priority of the Subscription.")]
        get;
        set;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// The publishing interval (in milliseconds).
    /// Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.
    /// </summary>
    //--------------------------------------------------------------------------------

    int PublishingInterval
    {
        // Given in milliseconds; as the type remarks state, 0 means the default interval is used
        // instead of a zero-length cycle.
        [Description("The publishing interval (in milliseconds)."
            + @" Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.")]
        get;
        set;
    }

}
////--------------------------------------------------------------------------------
}
