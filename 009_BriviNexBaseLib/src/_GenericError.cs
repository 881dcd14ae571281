using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents a generic error.
    /// </summary>
    [Description("Represents a generic error.")]
    [Guid("20842DED-34A1-47E9-95AC-AF81445FD242")]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
    [ComVisible(true)]
    public interface _GenericError
    {
        /// <summary>Returns a string that represents the current object.</summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        /// <summary>Returns a hash code for the current object.</summary>
        /// <returns>A hash code for the current object.</returns>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>Gets the Type of the current instance.</summary>
        /// <returns>The type of the current instance.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        /// <summary>The display string for the current object.</summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // ToString, Equals, GetHashCode and GetType are declared above because COM clients see
            // only interface members, not those inherited from System.Object. Dispatch id zero
            // makes this the default member for late-bound COM clients. In a dual interface the
            // declaration order fixes the vtable layout, so reordering or inserting members breaks
            // COM clients built against this Guid.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// The code of the current error.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        Enum Code
        {
            // Mirrors IGenericError.Code for COM clients: never null, and a null value is declared
            // to raise ArgumentNullException.
            [Description("The code of the current error.")]
            get;
        }

        /// <summary>
        /// The type of the error code.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        Type CodeType
        {
            [Description("The type of the error code.")]
            get;
        }

        /// <summary>
        /// The exception instance that caused the current error.
        /// </summary>
        [CanBeNull]
        Exception InnerException
        {
            // May be null when no exception caused the error, so COM callers have to test it
            // before use.
            [Description("The exception instance that caused the current error.")]
            get;
        }

        /// <summary>
        /// A message that describes the current error.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [LocalizationRequired(true)]
        string Message
        {
            // Never null and marked for localization, like IGenericError.Message.
            [Description("A message that describes the current error.")]
            get;
        }
    }
}
