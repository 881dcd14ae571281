using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;
namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// A Kerberos (issued) token info.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("A Kerberos (issued) token info.")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("640E8379-8450-464B-9A92-4FA29CBDEB9A")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_KerberosTokenInfoContract))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [MembersFrom(typeof(_Parameters))]
    public interface _KerberosTokenInfo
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
            // The getter promises a non-null string even though the setter takes null. A parameter
            // combination with no standard name is reported as empty, so code comparing names
            // should treat empty as meaning no standard name.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is accepted here, but reading the property afterwards is still covered by the
            // NotNull promise on the property itself.
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Token profile URI.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        string TokenProfile { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Determines whether Kerberos token is (sufficiently) configured.
        /// </summary>
        bool IsConfigured { [Description("Determines whether Kerberos token is (sufficiently) configured.")] get; }

        /// <summary>
        /// Determines whether this Kerberos token is a null token.
        /// </summary>
        bool IsNull { [Description("Determines whether this Kerberos token is a null token.")] get; }

        /// <summary>
        /// Security settings representing the identity of the token.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        NetworkSecurity NetworkSecurity
        {
            // The property is NotNull and InvalidValue marks null as raising
            // ArgumentNullException. Implementations are therefore expected to reject a null
            // assignment rather than store it.
            [Description("Security settings representing the identity of the token.")]
            get;
            // Assigning replaces the settings that represent the token's identity. IsConfigured is
            // read-only for this token, so it has to follow from the assigned settings rather than
            // being set separately.
            set;
        }
    }
}
