using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IdentityModel.Selectors;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// Base for the user identities a client can present. Subclasses supply a token profile and a
    /// provider factory, and narrow IsApplicable when they can be switched off.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ContractClass(typeof(TokenInfoContract))]
    [Designable]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]

    public abstract class TokenInfo : Parameters
    {
        /// <summary>
        ///    Returns the URI of a token profile of this instance.
        /// </summary>
        [DefaultValue("")]
        [NotNull]
        [Description("The URI of a token profile of this token info.")]
        [InvalidValue(null, typeof(ArgumentNullException))]

        public abstract string TokenProfile { get; }

        /// <summary>
        /// A null result is allowed. The anonymous subclass returns null when configured, so
        /// callers must handle a null provider as well as an exception.
        /// </summary>
        [SecuritySafeCritical]
        [CanBeNull]

        public abstract SecurityTokenProvider CreateSecurityTokenProvider([NotNull] TokenInfoPolicy tokenInfoPolicy);

        /// <summary>
        ///    Determines whether this instance is applicable, given the specified context.
        /// </summary>
        /// <param name="tokenInfoPolicy">A policy to use.</param>
        /// <returns>
        ///    <b>true</b>, if this instance is applicable, given the specified context,
        ///    <b>false</b>, if this instance is not applicable in the specified context.
        /// </returns>

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public virtual bool IsApplicable([NotNull] TokenInfoPolicy tokenInfoPolicy)
        {
            // Code Contracts
            ContractUtils.RequiresNotNull(tokenInfoPolicy, "tokenInfoPolicy");

            // The base puts no restriction on applicability. Subclasses AND their own condition
            // onto this result, so it must stay true for their checks to decide.
            return true;
        }
    }
}
