using System.Runtime.InteropServices;

using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Error codes the client engine gives to attribute-value and session failures (see <see cref="UAEngineErrorCode"/>).
    /// </summary>
    [ComVisible(false)]
    internal static class UAClientEngineErrorCode
    {
        public const int AttributeValueCastFailure = UAEngineErrorCode.NotAnInt32;
        public const int AttributeValueMissing = UAEngineErrorCode.NullValue;
        public const int AttributeValueUnavailable = UAEngineErrorCode.NotGoodStatus;
        public const int ServerShutdown = UAEngineErrorCode.ServerShutdown;
    } // UAClientEngineErrorCode
}
