using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.IdentityModel
{
    /// <summary>
    /// Collection of the <see cref="BriviNex.BaseLib.IdentityModel.User.TokenInfo"/> items.
    /// </summary>
    internal sealed class TokenInfoCollection : KeyedCollection<string, BriviNex.BaseLib.IdentityModel.User.TokenInfo>
    {
        #region Protected Methods

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId="0#")]
        protected override string GetKeyForItem([NotNull] BriviNex.BaseLib.IdentityModel.User.TokenInfo tokenInfo)
        {
            ContractUtils.EnsuresNotNullResult<string>();

            // Adding two items with the same TokenProfile throws ArgumentException. The key is read
            // when an item is added, so changing TokenProfile afterwards leaves the item stored
            // under its old key.
            return tokenInfo.TokenProfile;
        }
        #endregion Protected Methods
    }
}
