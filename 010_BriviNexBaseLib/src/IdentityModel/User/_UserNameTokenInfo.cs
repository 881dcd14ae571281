using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// A user name token info (with optional password).
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("A user name token info (with optional password).")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("1EF84C5C-9F88-4A8D-A1C4-8FEED34A6A78")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_UserNameTokenInfoContract))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [MembersFrom(typeof(_Parameters))]
    public interface _UserNameTokenInfo
    {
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
            // The getter is annotated NotNull while the setter takes null, so reading back after
            // assigning null should give a string, with empty meaning no standard name.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is accepted for the assigned value only; the NotNull on the property still
            // holds for reads.
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Token profile URI.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        string TokenProfile { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Determines whether the user token is (sufficiently) configured.
        /// </summary>
        bool IsConfigured { [Description("Determines whether the user token is (sufficiently) configured.")] get; }

        /// <summary>
        /// Determines whether this user name token is a null token.
        /// </summary>
        bool IsNull { [Description("Determines whether this user name token is a null token.")] get; }

        /// <summary>
        /// Password.
        /// </summary>
        [NotNull]
        string Password { [Description("Gets or sets the password.")] get; [param: CanBeNull] set; }

        /// <summary>
        /// User name.
        /// </summary>
        [NotNull]
        string UserName { [Description("Gets or sets the user name.")] get; [param: CanBeNull] set; }
    }
}
