using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    partial class ResourceDescriptor
    {
        /// <summary>
        /// Sets the port number of the URI from its string representation.
        /// </summary>
        [NotNull]
        private string PortString
        {
            set
            {
                #region Require

                // A port string is required; null is rejected before any parsing.
                ContractUtils.RequiresNotNull(value, nameof(value));

                #endregion

                Port = (value.Length == 0) ? DefaultPort : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
