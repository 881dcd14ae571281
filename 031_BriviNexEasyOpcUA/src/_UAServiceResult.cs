using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region __UAServiceResult____Helper class

    /// <summary>
    /// The service result combines the status code and diagnostic information.
    /// </summary>
    [ComVisible(true)]
    [Guid("4FC070CC-3154-410D-8C6C-102D49B9E192")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("The service result combines the status code and diagnostic information.")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UAServiceResult
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for COM and scripting clients.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// Additional diagnostic/debugging information associated with the operation.
        /// </summary>
        [NotNull]
        string AdditionalInfo
        {
            // The getter is declared non-null; a null given to the setter must read back as
            // non-null.
            [Description("Additional diagnostic/debugging information associated with the operation.")]
            get;
            [CanBeNull]
            set;
        }
        /// <summary>
        /// The localized description for the status code.
        /// </summary>
        [CanBeNull]
        string Description
        {
            // Both get and set may be null, unlike AdditionalInfo, so callers must check before
            // use.
            [Description("The localized description for the status code.")]
            get;
            set;
        }
        /// <summary>
        /// Nested error information.
        /// </summary>
        [CanBeNull]
        UAServiceResult InnerResult
        {
            // Results can be nested, so code that walks InnerResult must stop at null.
            [Description("Nested error information.")]
            get;
            set;
        }
        /// <summary>
        /// The qualified name of the symbolic identifier associated with the status code.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAQualifiedName QualifiedSymbolicId
        {
            // Marked so that assigning null throws ArgumentNullException, which keeps the getter
            // non-null.
            [Description("The qualified name of the symbolic identifier associated with the status code.")]
            get;
            set;
        }
        /// <summary>
        /// Returns a formatted string with the contents of the service result.
        /// </summary>
        [NotNull]
        string Text
        {
            // Read-only and declared never to return null, so it can be printed without a check.
            [Description("Returns a formatted string with the contents of the service result.")]
            get;
        }
        /// <summary>
        /// The status code associated with the service result.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAStatusCode StatusCode
        {
            // Assigning null throws ArgumentNullException; every service result always carries a
            // status code.
            [Description("The status code associated with the service result.")]
            get;
            set;
        }
    }

    #endregion __UAServiceResult____Helper class
}
