#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region _UABrowseParameters Interface

/// <remarks/>
[ComVisible(true)]
[CLSCompliant(false)]
[ContractClass(typeof(_UABrowseParametersContract))]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[Description("Specifies which nodes will be returned by browsing the OPC server's address space.")]
[Guid("C1524019-718E-4D03-AA7B-A00D5A32D7BD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
[InterfaceKind(ComInterfaceKind.Dual)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[MembersFrom(typeof(BaseLib._Parameters))]
public interface _UABrowseParameters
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
    /// Determines whether subtypes of the specified reference type should be returned by the browsing.
    /// </summary>

    bool IncludeSubtypes
    {
        // This applies to the reference types listed in ReferenceTypeIds. When it is true,
        // references of their subtypes match as well.
        [Description("Determines whether subtypes of the specified reference type should be returned by the browsing.")]
        get;
        set;
    }

    /// <summary>
    /// Specifies which node classes will be returned by the browsing.
    /// </summary>

    UANodeClass NodeClasses
    {
        // This is a flags value, so several node classes can be combined into one filter.
        [Description("Specifies which node classes will be returned by the browsing.")]
        get;
        set;
    }

    /// <summary>
    /// Specifies which node classes will be returned by the browsing.
    /// </summary>

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    UANodeIdSet ReferenceTypeIds
    {
        // This set holds reference type ids, not node classes. Assigning null is declared to throw
        // ArgumentNullException.
        [Description("Specifies which node classes will be returned by the browsing.")]
        get;
        // Replacing the set swaps the whole collection, because the property is settable by
        // design.
        set;
    }

    /// <summary>
    /// Combines given browse parameters with current browse parameters.
    /// </summary>
    /// <remarks>
    /// This members is generally not intended to be used by the user.
    /// </remarks>

    [Description("Combines given browse parameters with current browse parameters.")]
    void CombineWith([NotNull] object other);
}

#endregion

}
