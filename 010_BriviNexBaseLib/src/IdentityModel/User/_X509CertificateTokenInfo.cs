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
    /// A token info represented by an X.509 certificate.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("A token info represented by an X.509 certificate.")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("ECC7A2FB-7AF9-4736-ABB1-84D6E7DAD05A")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_X509CertificateTokenInfoContract))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [MembersFrom(typeof(_Parameters))]
    public interface _X509CertificateTokenInfo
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
            // The getter promises a non-null string even though the setter may receive null. An
            // empty result means the parameter combination has no standard name, so test for empty
            // rather than null.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is allowed as the assigned value, but subsequent reads stay non-null under the
            // property's NotNull annotation.
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Token profile URI.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        string TokenProfile { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Gets or sets the name of the certificate file.
        /// </summary>
        [NotNull]
        string FileName { [Description("The name of a certificate file.")] get; [param: CanBeNull] set; }

        /// <summary>
        /// Determines whether the token info is (sufficiently) configured.
        /// </summary>
        bool IsConfigured { [Description("Determines whether the token info is (sufficiently) configured.")] get; }

        /// <summary>
        /// Determines whether the token info is a null token info.
        /// </summary>
        bool IsNull { [Description("Determines whether the token info is a null token info.")] get; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        [NotNull]
        string Password { [Description("Gets or sets the password.")] get; [param: CanBeNull] set; }
    }
}
