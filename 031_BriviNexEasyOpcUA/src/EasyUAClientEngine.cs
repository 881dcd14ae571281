using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The engine that all <see cref="EasyUAClient"/> objects share. It uses the shared engine parameters, and
    /// hands the monitored item notifications to the client that subscribed the item.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    internal class EasyUAClientEngine : UASmartEngine
    {
        /// <summary>
        /// The engine parameters are the shared ones of <see cref="EasyUAClient"/>, not a copy.
        /// </summary>
        [NotNull]
        protected override UAClientEngineParameters CreateClientEngineParameters()
        {
            return EasyUAClient.EngineParameters;
        }

        /// <summary>
        /// Hands the notification to the client whose monitored item it is (the item's state).
        /// </summary>
        protected override void OnMonitoredItemNotification([NotNull] UASmartMonitoredItem smartMonitoredItem,
            [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
        {
            base.OnMonitoredItemNotification(smartMonitoredItem, exception, attributeData, warnings);

            var record = smartMonitoredItem.State as EasyUAClient.MonitoredItemRecord;
            if (record != null)
                record.Client.OnMonitoredItemNotification(record, exception, attributeData, warnings);
        }
    } // EasyUAClientEngine
}
