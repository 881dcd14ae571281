namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    #region Using Directives

    using System.Security;

    using Opc.Ua;

    #endregion

    /// <summary>
    /// Implements extension properties and methods of the <see cref="MessageSecurityMode"/> class.
    /// </summary>
    [SecurityCritical]
    internal static class MessageSecurityModeExtension
    {
        /// <summary>
        /// Determines whether the UA message security mode uses security (is not <c>None</c>).
        /// </summary>
        /// <param name="messageSecurityMode">The UA message security mode in question.</param>
        /// <returns>True if the message security mode uses security; i.e. is not None, False otherwise.</returns>
        public static bool UsesSecurity(this MessageSecurityMode messageSecurityMode)
        {
#pragma warning disable 618
            // Lists secured modes explicitly, so None and any other value, including Invalid,
            // report false.
            return messageSecurityMode == MessageSecurityMode.SignAndEncrypt
                || messageSecurityMode == MessageSecurityMode.Sign;
#pragma warning restore 618
        }
    }
}
