/*
 * Declares the COM automation interface for a host, the counterpart of the computer element but
 * keyed by host name instead of machine name. It carries its own fixed Guid, so both interfaces
 * can be exposed side by side. Like the computer interface, it restates the object methods so that
 * automation clients can call them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.Network
{
////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Contains information gathered about a host (computer).
/// </summary>
////////////////////////////////////////////////////////////////////////////

[ComVisible(true)]
[Guid("AA9578B4-91AA-4486-8DF2-66A87FFF31AD")]
[Description("Contains information gathered about a host (computer).")]
[InterfaceKind(ComInterfaceKind.AutomationInterface)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId="I")]
public interface _HostElement
{

    [CanBeNull]
    [Description("Returns a string that represents the current object.")]
    string ToString();

    [Description("Determines whether the specified object is equal to the current object.")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
    bool Equals([CanBeNull] object obj);

    [Description("Returns a hash code for the current object.")]
    int GetHashCode();

    [Description("Gets the Type of the current instance.")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    Type GetType();

    /// <summary>
    /// With DispId 0, this is the value an automation client reads when it treats the object itself
    /// as a value.
    /// </summary>
    [CanBeNull, DispId(0)]
    string DisplayString { [Description("The display string for the current object.")] get; }

    /// <summary>
    /// Null may be assigned, yet reads are annotated non-null, so an implementation must store or
    /// return a non-null substitute.
    /// </summary>
    [NotNull]
    string HostName { [Description("The name of the host.")] get; [param: CanBeNull]set; }

    bool IsLocal { [Description("Determines whether the host name is a local host.")] get; }
}
}
