namespace BriviNex.EasyOpc.UA.Extensions
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Opc.Ua;

    /// <summary>
    /// Contains extension methods for the <see cref='UAMessageSecurityModes'/> data type.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [ComVisible(false)]
    public static class UAMessageSecurityModesExtension
    {
        #region Extension methods

        /// <summary>
        /// Determines whether this flag combination uses some security.
        /// </summary>
        public static bool UsesSecurity(this UAMessageSecurityModes messageSecurityModes)
        {
            // This algorithm only makes sense when when we return "false" for just "None"
            // as opposed to "Sign" or "Sign And Encrypt".

            return
                (messageSecurityModes & UAMessageSecurityModes.Secure) != 0;
        }

        #endregion
    }
}
