/*
 * Declares the COM automation interface through which COM clients such as scripts read a
 * computer's display string, name and locality, and set its name. A .NET interface exposed to COM
 * does not carry the System.Object members, so ToString, Equals, GetHashCode and GetType are
 * declared here again to make them callable from automation. The Guid attribute fixes the
 * interface's identity, so changing it breaks clients bound to the old one.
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
/// Contains information gathered about a computer (machine).
/// </summary>
////////////////////////////////////////////////////////////////////////////

[Description("Contains information gathered about a computer (machine).")]
[ComVisible(true)]
[Guid("53D65B90-D8C7-46D6-9988-766A54843133")]
[InterfaceKind(ComInterfaceKind.AutomationInterface)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId="I")]
public interface _ComputerElement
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
    /// DispId 0 makes this the default member, so an automation client that uses the object as a
    /// plain value gets this string.
    /// </summary>
    [CanBeNull, DispId(0)]
    string DisplayString { [Description("The display string for the current object.")] get; }

    /// <summary>
    /// The setter accepts null while the getter is annotated never to return null, so an
    /// implementation must turn a null assignment into a non-null value.
    /// </summary>
    [NotNull]
    string MachineName { [Description("The name of the computer.")] get; [param: CanBeNull]set; }

    bool IsLocal { [Description("Determines whether the machine name is empty.")] get; }
}

}
