#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region _UADataChangeFilter Interface

/// <remarks/>
[ComVisible(true)]
[CLSCompliant(false)]
[ContractClass(typeof(_UADataChangeFilterContract))]
[Description("Defines the conditions under which a data change notification should be reported.")]
[Guid("D0141446-A931-4514-A25E-2C9FF10B527E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
[InterfaceKind(ComInterfaceKind.Dual)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[MembersFrom(typeof(BaseLib._Parameters))]
public interface _UADataChangeFilter
{
    /// <summary>
    /// Gets the Type of the current instance.
    /// </summary>
    [CanBeNull]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [Description("Gets the Type of the current instance.")]
    Type GetType();

    /// <summary>
    /// The display string for the current object.
    /// </summary>
    [DispId(0)]
    [CanBeNull]
    string DisplayString
    {
        // DispId 0 makes this the default member for COM dual clients.
        [Description("The display string for the current object.")]
        get;
    }
    
    /// <summary>
    /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
    /// </summary>

    [NotNull]
    string StandardName
    {
        [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        get;
        // The setter accepts null, but the getter is declared never to return null. An empty
        // string means there is no standard name.
        [param: CanBeNull]
        set;
    }

    /// <summary>
    /// A value that defines the Deadband type and behavior.
    /// </summary>
    UADeadbandType DeadbandType
    {
        // Members map directly onto the numbers of Opc.Ua.DeadbandType, so the value passes
        // straight through to the stack.
        [Description("A value that defines the Deadband type and behavior.")]
        get;
        // With None, DeadbandValue has no effect.
        set;
    }

    /// <summary>
    /// The value of absolute or percent deadband.
    /// </summary>
    double DeadbandValue
    {
        // This field is shared by absolute and percent deadbands. Its meaning depends on
        // DeadbandType.
        [Description("The value of absolute or percent deadband.")]
        get;
        // With Absolute, this value is in the units of the value. With Percent, it is a
        // percentage, so 2.0 means 2 percent.
        set;
    }

    /// <summary>
    /// Specifies the conditions under which a data change notification should be reported.
    /// </summary>
    UADataChangeTrigger Trigger
    {
        // Members map directly onto the numbers of Opc.Ua.DataChangeTrigger.
        [Description("Specifies the conditions under which a data change notification should be reported.")]
        get;
        // A deadband filters value changes only under StatusValue and StatusValueTimestamp. Under
        // Status, only status changes are reported.
        set;
    }

}

#endregion

}
