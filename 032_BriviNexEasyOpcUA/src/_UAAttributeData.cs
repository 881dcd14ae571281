#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region _UAAttributeData Interface

/// <remarks/>
[ComVisible(true)]
[CLSCompliant(false)]
[ContractClass(typeof(_UAAttributeDataContract))]
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[Description("A class that stores the value of an attribute, together with status code and timestamps.")]
[Guid("BD5F0FD1-2C0A-4735-9A4C-3321ED35C123"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
[InterfaceKind(ComInterfaceKind.Dual)]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")] 
public interface _UAAttributeData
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
        // DispId 0 makes this the default member for COM dual clients, so late-bound callers that
        // read the object itself get this string.
        [Description("The display string for the current object.")]
        get;
    }

    /// <summary>
    /// Determines whether the status code is bad.
    /// </summary>
    bool HasBadStatus
    {
        [Description("Determines whether the status code is bad.")]
        get;
    }

    /// <summary>
    /// Determines whether the status code is good.
    /// </summary>
    bool HasGoodStatus
    {
        // Good, bad and uncertain are distinct status categories, so exactly one of the three
        // status properties is expected to be true.
        [Description("Determines whether the status code is good.")]
        get;
    }

    /// <summary>
    /// Determines whether the status code is uncertain.
    /// </summary>
    bool HasUncertainStatus
    {
        [Description("Determines whether the status code is uncertain.")]
        get;
    }

    /// <summary>
    /// Determines whether there is a valid value in the attribute data (depends on the status code).
    /// </summary>
    bool HasValue
    {
        // A value can be stored while this still reports false, because the result follows the
        // status code rather than whether Value is null.
        [Description("Determines whether there is a valid value in the attribute data (depends on the status code).")]
        get;
    }

    /// <summary>
    /// The server timestamp associated with the value. In UTC.
    /// </summary>
    DateTime ServerTimestamp
    {
        // This is the time the server stamped the value, kept separate from SourceTimestamp.
        [Description("The server timestamp associated with the value. In UTC.")]
        get;
        // Setting the UTC timestamp also changes what ServerTimestampLocal reports, because both
        // properties expose the same moment in different zones.
        set;
    }

    /// <summary>
    /// The server timestamp associated with the value. In local time.
    /// </summary>
    DateTime ServerTimestampLocal
    {
        [Description("The server timestamp associated with the value. In local time.")]
        get;
        // Callers must pass local time here. Passing a UTC value would shift the stored moment by
        // the local offset.
        set;
    }

    /// <summary>
    /// The source timestamp associated with the value. In UTC.
    /// </summary>
    DateTime SourceTimestamp
    {
        // This is the time the value was produced at its source, not the time the server stamped
        // it.
        [Description("The source timestamp associated with the value. In UTC.")]
        get;
        // This is the UTC counterpart of SourceTimestampLocal. Keep the two in step when changing
        // how either one is stored.
        set;
    }

    /// <summary>
    /// The source timestamp associated with the value. In local time.
    /// </summary>
    DateTime SourceTimestampLocal
    {
        [Description("The source timestamp associated with the value. In local time.")]
        get;
        // Callers must pass local time here. Passing a UTC value would shift the stored source
        // moment by the local offset.
        set;
    }
   
    /// <summary>
    /// The status code associated with the value.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    UAStatusCode StatusCode
    {
        [Description("The status code associated with the value.")]
        get;
        // Assigning null is declared to throw ArgumentNullException. HasBadStatus, HasGoodStatus,
        // HasUncertainStatus and HasValue are all read from this status, so it must always be
        // present.
        set;
    }

    /// <summary>
    /// The value of attribute data.
    /// </summary>
    [CanBeNull]
    object Value
    {
        // The stored value is untyped, so callers check ValueType before casting it.
        [Description("The value of attribute data.")]
        get;
        // Null is allowed here. In that case ValueType is declared to return null rather than a
        // type.
        set;
    }

    /// <summary>
    /// Returns the type of the <see cref="Value"/>, or <c>null</c> if there is no value.
    /// </summary>
    [CanBeNull]
    Type ValueType
    {
        // This reflects the runtime type of the stored Value, not the DataType attribute of the
        // node.
        [Description("Returns the type of the Value, or null if there is no value.")]
        get;
    }

    /// <summary>
    /// Returns a value of the attribute data, formatted for display purposes.
    /// </summary>
    [NotNull]
    [Description("Returns a value of the attribute data, formatted for display purposes.")]
    string DisplayValue();
}

#endregion

}
