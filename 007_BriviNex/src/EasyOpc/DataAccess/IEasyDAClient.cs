using System.Collections.Generic;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Engine;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// The operations of an OPC Data Access client: browse, read, write, get properties and subscribe.
    /// Per-element failures are reported in the results; the other operations throw <see cref="EasyOpc.OperationModel.OpcException"/>.
    /// </summary>
    public interface IEasyDAClient
    {
        /// <summary>Returns the OPC servers available at the location (machine name, "" for the local one).</summary>
        [NotNull]
        ServerElementCollection BrowseServers([NotNull] string location, OpcTechnologies technologies);

        /// <summary>Returns the nodes under the parent node (root for an empty descriptor) that match the browse parameters.</summary>
        [NotNull]
        DANodeElementCollection BrowseNodes([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor parentNodeDescriptor,
            [NotNull] DABrowseParameters browseParameters);

        /// <summary>Returns the access paths that can be used to access the item.</summary>
        [NotNull]
        string[] BrowseAccessPaths([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor);

        /// <summary>Returns the OPC properties of the node.</summary>
        [NotNull]
        DAPropertyElementCollection BrowseProperties([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor);

        /// <summary>Reads value, timestamp and quality of multiple items.</summary>
        [NotNull]
        DAVtqResult[] ReadMultipleItems([NotNull] DAReadItemArguments[] argumentsArray);

        /// <summary>Reads the values of multiple items.</summary>
        [NotNull]
        ValueResult[] ReadMultipleItemValues([NotNull] DAReadItemArguments[] argumentsArray);

        /// <summary>Gets the values of multiple OPC properties.</summary>
        [NotNull]
        ValueResult[] GetMultiplePropertyValues([NotNull] DAPropertyArguments[] argumentsArray);

        /// <summary>Writes value, timestamp and quality into multiple items.</summary>
        [NotNull]
        OperationResult[] WriteMultipleItems([NotNull] DAItemVtqArguments[] argumentsArray);

        /// <summary>Writes values into multiple items.</summary>
        [NotNull]
        OperationResult[] WriteMultipleItemValues([NotNull] DAItemValueArguments[] argumentsArray);

        /// <summary>Subscribes to multiple items; returns one handle per element.</summary>
        [NotNull]
        int[] SubscribeMultipleItems([NotNull] EasyDAItemSubscriptionArguments[] argumentsArray);

        /// <summary>Changes the group parameters of existing item subscriptions.</summary>
        void ChangeMultipleItemSubscriptions([NotNull] DAHandleGroupArguments[] argumentsArray);

        /// <summary>Unsubscribes the items with the given handles.</summary>
        void UnsubscribeMultipleItems([NotNull] IEnumerable<int> handles);

        /// <summary>Unsubscribes all items subscribed by this client.</summary>
        void UnsubscribeAllItems();

        /// <summary>Determines whether a handle returned by <see cref="SubscribeMultipleItems"/> is currently known.</summary>
        bool IsKnownItemSubscriptionHandle(int handle);

        /// <summary>Occurs when a subscribed item changes (for subscriptions made without a callback).</summary>
        event EasyDAItemChangedEventHandler ItemChanged;
    } // IEasyDAClient


    /// <summary>
    /// The settings of an OPC Data Access client instance.
    /// </summary>
    public interface IEasyDAClientSettings
    {
        /// <summary>Parameters that influence the behavior of just this instance.</summary>
        [NotNull]
        EasyDAInstanceParameters InstanceParameters { get; set; }

        /// <summary>Parameters used when the instance is isolated.</summary>
        [NotNull]
        EasyDAAdaptableParameters IsolatedParameters { get; set; }

        /// <summary>Determines whether the instance is isolated (shares no connections with other instances).</summary>
        bool Isolated { get; set; }
    } // IEasyDAClientSettings
}
