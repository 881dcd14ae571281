using System.Collections.Generic;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The operations of an OPC UA client, as the browsing, connectivity and point classes use them.
    /// </summary>
    public interface IEasyUAClient
    {
        /// <summary>
        /// Browses the nodes under the given node that meet the browse parameters. Fails with
        /// <see cref="UAException"/>.
        /// </summary>
        [NotNull]
        UANodeElementCollection BrowseNodes([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor parentNodeDescriptor, [NotNull] UABrowseParameters browseParameters);

        /// <summary>
        /// Reads attribute data; one result per argument, failed where that read failed.
        /// </summary>
        [NotNull]
        UAAttributeDataResult[] ReadMultiple([NotNull] UAReadArguments[] argumentsArray);

        /// <summary>
        /// Reads values; one result per argument, failed where that read failed or gave a bad status.
        /// </summary>
        [NotNull]
        ValueResult[] ReadMultipleValues([NotNull] UAReadArguments[] argumentsArray);

        /// <summary>
        /// Writes attribute data; one result per argument, failed where that write failed.
        /// </summary>
        [NotNull]
        UAWriteResult[] WriteMultiple([NotNull] UAWriteArguments[] argumentsArray);

        /// <summary>
        /// Writes values; one result per argument, failed where that write failed.
        /// </summary>
        [NotNull]
        UAWriteResult[] WriteMultipleValues([NotNull] UAWriteValueArguments[] argumentsArray);

        /// <summary>
        /// Discovers the OPC UA servers on the given host. Fails with <see cref="UAException"/>.
        /// </summary>
        [NotNull]
        UAApplicationElementCollection DiscoverServers([NotNull] string discoveryHost);

        /// <summary>
        /// Subscribes monitored items; one handle per argument, for unsubscribing.
        /// </summary>
        [NotNull]
        int[] SubscribeMultipleMonitoredItems([NotNull] EasyUAMonitoredItemArguments[] argumentsArray);

        /// <summary>
        /// Unsubscribes the monitored items with the given handles.
        /// </summary>
        void UnsubscribeMultipleMonitoredItems([NotNull] IEnumerable<int> handles);

        /// <summary>
        /// Occurs for a significant change of a monitored item that has no callback of its own.
        /// </summary>
        event EasyUAMonitoredItemChangedEventHandler MonitoredItemChanged;
    } // IEasyUAClient
}
