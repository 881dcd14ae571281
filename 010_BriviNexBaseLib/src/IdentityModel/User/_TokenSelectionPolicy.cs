using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// Determines how the client chooses the user identity for communication with the server.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("Determines how the client chooses the user identity for communication with the server.")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("BDE1B622-5CB3-4FC9-8BB2-E08D7D69DA1A")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [MembersFrom(typeof(_Parameters))]
    public interface _TokenSelectionPolicy
    {
        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">The Object to compare with the current Object.</param>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the type of the current instance.
        /// </summary>
        /// <returns>The exact runtime type of the current instance.</returns>
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// Display string for the current object.
        /// </summary>
        [DispId(0), CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Gets or sets a symbolic name of the current parameter combination, if it has a standard name.
        /// Otherwise empty.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is NotNull but the setter allows null. A combination that has no standard
            // name reads back as empty, so comparisons should test for empty rather than for null.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null may be passed in here, yet a later read still yields a non-null string
            // according to the property annotation.
            [param: CanBeNull] set;
        }
    }
}
