namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;

    /// <summary>
    /// Network browser.
    /// </summary>
    internal static class NetworkBrowser
    {
        /// <summary>
        /// Returns the computers on the network.
        /// </summary>
        /// <returns>List of computer names; currently always empty.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [System.Security.SecuritySafeCritical]
        public static List<string> GetNetworkComputers()
        {
            // Postconditions
            ContractUtils.EnsuresNotNullResult<List<string>>();

            // A new list is built on every call, so callers may modify it freely; it is always
            // empty, so browsing computers always returns an empty array.
            return new List<string>();
        }
    }
}
