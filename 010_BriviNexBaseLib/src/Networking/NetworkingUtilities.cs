using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Networking
{
    /// <summary>
    /// Helpers for networking.
    /// </summary>
    [ComVisible(false)]
    public static class NetworkingUtilities
    {
        /// <summary>
        /// Gets the NetBIOS name of the local computer.
        /// </summary>
        [NotNull]
        public static string GetLocalComputerName()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return Environment.MachineName;
        }
    } // NetworkingUtilities
} // BriviNex.BaseLib.Networking
