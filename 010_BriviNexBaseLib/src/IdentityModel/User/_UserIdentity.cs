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
    /// Specifies user's identity, using one or more token infos, such as anonymous, user name, Kerberos, or X.509 certificate.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [Description("Specifies user's identity, using one or more token infos, such as anonymous, user name, Kerberos, or X.509 certificate.")]
    [InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Default)]
    [Guid("540EFA45-46A8-4731-BB08-77012A0BE794")]
    [ContractClass(typeof(_UserIdentityContract))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [MembersFrom(typeof(_Parameters))]
    public interface _UserIdentity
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
            // The getter never returns null even though assigning null is allowed. The documented
            // rule is that an empty string means the current combination of token infos has no
            // standard name.
            [Description(
                "A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // CanBeNull covers only the incoming value; the property annotation keeps the value
            // read back non-null.
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Anonymous token info.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        AnonymousTokenInfo AnonymousTokenInfo { [Description("An anonymous token info.")] get; set; }

        /// <summary>
        /// Kerberos token info.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        KerberosTokenInfo KerberosTokenInfo { [Description("A Kerberos (issued) token info.")] get; set; }

        /// <summary>
        /// User name token info.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException)), NotNull]
        UserNameTokenInfo UserNameTokenInfo { [Description("A user name token info (with optional password).")] get; set; }

        /// <summary>
        /// X.509 Certificate token info.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException)), NotNull]
        X509CertificateTokenInfo X509CertificateTokenInfo { [Description("A token info represented by an X.509 certificate.")] get; set; }
    }
}
