using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A class that stores the value of an attribute, together with status code and timestamps.
    /// </summary>
    /// <seealso cref="UAAttributeId"/>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [ComVisible(true)]
    [Guid("BD5F0FD1-2C0A-4735-9A4C-3321ED35C123")]
    [CLSCompliant(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Description("A class that stores the value of an attribute, together with status code and timestamps.")]
    public interface _UAAttributeData
    {
        /// <summary>
        /// The server timestamp associated with the value. In UTC.
        /// </summary>
        System.DateTime ServerTimestamp
        {
            // This is a dual COM interface with a fixed Guid, so compiled COM clients depend on
            // member order for slots and dispatch ids. Reordering, inserting or removing members
            // breaks them. ToString, Equals, GetHashCode and GetType are redeclared at the end so
            // COM clients can reach these Object members through this interface.
            [Description("The server timestamp associated with the value. In UTC.")]
            get;
            set;
        }

        /// <summary>
        /// The server timestamp associated with the value. In local time.
        /// </summary>
        System.DateTime ServerTimestampLocal
        {
            // Per their summaries, this and ServerTimestamp give one timestamp in two time zones:
            // local here, UTC there.
            [Description("The server timestamp associated with the value. In local time.")]
            get;
            set;
        }

        /// <summary>
        /// The source timestamp associated with the value. In UTC.
        /// </summary>
        System.DateTime SourceTimestamp
        {
            [Description("The source timestamp associated with the value. In UTC.")]
            get;
            set;
        }

        /// <summary>
        /// The source timestamp associated with the value. In local time.
        /// </summary>
        System.DateTime SourceTimestampLocal
        {
            // The local-time counterpart of SourceTimestamp, which is in UTC.
            [Description("The source timestamp associated with the value. In local time.")]
            get;
            set;
        }

        /// <summary>
        /// The status code associated with the value.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAStatusCode StatusCode
        {
            // Null is declared an invalid value and is expected to be rejected with
            // ArgumentNullException.
            [Description("The status code associated with the value.")]
            get;
            set;
        }

        /// <summary>
        /// The value of attribute data.
        /// </summary>
        [CanBeNull]
        object Value
        {
            // Null is allowed here. Whether a value is present is reported by HasValue, not by
            // this being non-null.
            [Description("The value of attribute data.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the status code is bad.
        /// </summary>
        bool HasBadStatus
        {
            // This and the other status checks are read-only because they come from StatusCode and
            // have no separate state.
            [Description("Determines whether the status code is bad.")]
            get;
        }

        /// <summary>
        /// Determines whether the status code is good.
        /// </summary>
        bool HasGoodStatus
        {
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
        /// Determines whether there is a valid Value in the attribute data (depends on the status code).
        /// </summary>
        bool HasValue
        {
            // This depends on the status code, so a non-null Value can still report no value.
            [Description("Determines whether there is a valid value in the attribute data (depends on the status code).")]
            get;
        }

        /// <summary>
        /// Returns the type of the <see cref="Value"/>, or null if there is no value.
        /// </summary>
        [CanBeNull]
        System.Type ValueType
        {
            // Null when there is no value, so callers must check before using the type.
            [Description("Returns the type of the Value, or null if there is no value.")]
            get;
        }

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // DispId(0) makes DisplayString the default member. Late-bound clients that use the
            // object itself as a value get this string.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// Returns a value of the attribute data, formatted for display purposes.
        /// </summary>
        /// <returns>
        /// Returns a formatted value of the Value property, formatted for data type.
        /// </returns>
        [NotNull]
        [Description("Returns a value of the attribute data, formatted for display purposes.")]
        string DisplayValue();

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// Returns a string that represents the current object.
        /// </returns>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise false.
        /// </returns>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the <see cref="System.Type"/> of the current instance.
        /// </summary>
        /// <returns>
        /// The <see cref="System.Type"/> instance that represents the exact runtime type of the current instance.
        /// </returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        System.Type GetType();
    }
}
