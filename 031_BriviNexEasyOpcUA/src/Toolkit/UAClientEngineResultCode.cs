using System.Runtime.InteropServices;

using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Codes of the conditions the client engine reports with a monitored item result (see <see cref="UAEngineErrorCode"/>).
    /// </summary>
    [ComVisible(false)]
    internal static class UAClientEngineResultCode
    {
        public const int QueueOverflowNoOversampling = UAEngineErrorCode.QueueOverflowNoOversampling;
    } // UAClientEngineResultCode
}
