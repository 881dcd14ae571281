namespace BriviNex.EasyOpc.UA.Extensions
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Opc.Ua;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.ExtensionMethods;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Utilities;

    using BriviNex.EasyOpc.UA.Discovery;

    /// <summary>
    /// Contains extension methods for the <see cref="UAApplicationTypes"/> data type.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [ComVisible(false)]
    public static class UAApplicationTypeExtension
    {
        #region Extension methods

        /// <summary>
        /// Determines whether the specified application type denotes a server.
        /// </summary>
        /// <param name="applicationType">The application type to check.</param>
        /// <returns>True if the specified application type is a server or a client and server; otherwise false.</returns>
        public static bool IsServer(this UAApplicationTypes applicationType)
        {
            // ClientOrServer counts as a server too, so servers that are also clients are
            // included; Client alone gives false.
            return
                applicationType == UAApplicationTypes.Server ||
                applicationType == UAApplicationTypes.ClientOrServer;
        }

        #endregion
    }
}
