/*
 * True only for Sign and SignAndEncrypt; None, Invalid or any other MessageSecurityMode value
 * yields false.
 */
using System.Security;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    [SecurityCritical]
    internal static class MessageSecurityModeExtension
    {
        public static bool UsesSecurity(this MessageSecurityMode messageSecurityMode)
        {
            return (messageSecurityMode==MessageSecurityMode.Sign)||(messageSecurityMode==MessageSecurityMode.SignAndEncrypt);
        }
    }
}
