using System.Runtime.InteropServices;

using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Codes of the subscription states that the client engine reports (see <see cref="UAEngineErrorCode"/>).
    /// </summary>
    [ComVisible(false)]
    internal static class UAClientEngineStatusCode
    {
        public const int SubscriptionHasDuplicateSubscriptionId = UAEngineErrorCode.SubscriptionIdDuplicate;
        public const int SubscriptionHasNoSessionRecord = UAEngineErrorCode.ClientSessionNotConnected;
        public const int SubscriptionNotPublishing = UAEngineErrorCode.PublishingStopped;
        public const int SubscriptionPriorityIsZero = UAEngineErrorCode.SubscriptionPriorityZero;
        public const int SubscriptionRevisedLifetimeBelowMinimum = UAEngineErrorCode.RevisedLifetimeCountBelowMinimum;
    } // UAClientEngineStatusCode
}
