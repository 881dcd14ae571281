using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// An anonymous token info.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("An anonymous token info.")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("46F3C283-8B4C-408E-8CC9-F2AFA1F20C5C")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [MembersFrom(typeof(_Parameters))]
    public interface _AnonymousTokenInfo
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        new string ToString();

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
            // The getter is annotated NotNull while the setter accepts null, so a caller must not
            // expect to read back the null it wrote. The documented rule is that a combination
            // without a standard name reads as empty, so callers should test for an empty string
            // rather than null.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // CanBeNull applies only to the value passed in; the property contract on the getter
            // still promises a non-null string after any assignment, including assigning null.
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Token profile URI.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        string TokenProfile { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Determines whether the anonymous token is configured and can be used as user identity.
        /// </summary>
        bool IsConfigured
        {
            // This is the only token info shown here whose IsConfigured has a setter. An anonymous
            // token carries no credentials from which configuration could be derived, so it is
            // switched on or off directly instead of being computed.
            [Description("Determines whether the anonymous token is configured and can be used as user identity.")]
            get;
            // Changing this flag is the only way shown to enable or disable the anonymous
            // identity. Nothing in this interface ties it to IsNull, so the two may disagree and
            // callers should read each one separately.
            set;
        }

        /// <summary>
        /// Determines whether this anonymous token is a null token.
        /// </summary>
        bool IsNull { [Description("Determines whether this anonymous token is a null token.")] get; }
    }
}
