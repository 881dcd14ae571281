using System.Text;
using JetBrains.Annotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// OPC-UA application element.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    public partial class UAApplicationElement
    {
        #region // Public methods
        //
        // Public methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a <see cref="String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that represents this instance.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}: ", DiscoveryUriString);
            // For example, a discovery URI, the name Server1 and the Server type give the URI, a
            // colon, then "Server1" followed by the compact type text in parentheses.
            sb.AppendFormat("{0} ({1})", ApplicationName, ApplicationType.CompactToString());

            return sb.ToString();
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Creates a <see cref="UAEndpointDescriptor"/> from this <see cref="UAApplicationElement"/>.
        /// </summary>
        /// <returns>A corresponding endpoint descriptor.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [NotNull]
        public UAEndpointDescriptor ToUAEndpointDescriptor()
        {
            ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();

            // Only the discovery URI carries over to the endpoint; the name, type and other URIs
            // are dropped.
            return new UAEndpointDescriptor(DiscoveryUriString);
        }
        #endregion
    }
}
