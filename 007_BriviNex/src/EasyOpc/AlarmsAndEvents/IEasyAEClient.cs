using System;

using JetBrains.Annotations;

using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// The operations of an OPC Alarms and Events client: browse, query categories/conditions/attributes,
    /// subscribe to events, refresh and acknowledge conditions. Failures throw <see cref="EasyOpc.OperationModel.OpcException"/>.
    /// </summary>
    public interface IEasyAEClient
    {
        /// <summary>Returns the areas and/or sources under the parent node (root for an empty descriptor).</summary>
        [NotNull]
        AENodeElementCollection BrowseNodes([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor parentNodeDescriptor,
            [NotNull] AEBrowseParameters browseParameters);

        /// <summary>Returns the event categories of the given event types.</summary>
        [NotNull]
        AECategoryElementCollection QueryEventCategories([NotNull] ServerDescriptor serverDescriptor, [NotNull] AEEventType eventTypes);

        /// <summary>Returns the conditions of an event category.</summary>
        [NotNull]
        AEConditionElementCollection QueryCategoryConditions([NotNull] ServerDescriptor serverDescriptor, long categoryId);

        /// <summary>Returns the attributes of an event category.</summary>
        [NotNull]
        AEAttributeElementCollection QueryCategoryAttributes([NotNull] ServerDescriptor serverDescriptor, long categoryId);

        /// <summary>Returns the conditions of a source.</summary>
        [NotNull]
        AEConditionElementCollection QuerySourceConditions([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor sourceDescriptor);

        /// <summary>Subscribes to events; returns the subscription handle.</summary>
        int SubscribeEvents([NotNull] ServerDescriptor serverDescriptor, [NotNull] AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive, [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback, [CanBeNull] object state);

        /// <summary>Changes the parameters of an existing event subscription.</summary>
        void ChangeEventSubscription(int handle, [NotNull] AESubscriptionParameters subscriptionParameters);

        /// <summary>Unsubscribes an event subscription.</summary>
        void UnsubscribeEvents(int handle);

        /// <summary>Unsubscribes all event subscriptions of this client.</summary>
        void UnsubscribeAllEvents();

        /// <summary>Requests a refresh (the current conditions sent again, marked as refresh) of an event subscription.</summary>
        void RefreshEventSubscription(int handle);

        /// <summary>Acknowledges a condition of a source.</summary>
        void AcknowledgeCondition([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor sourceDescriptor,
            [NotNull] string conditionName, DateTime activeTime, long cookie, [NotNull] string acknowledgerId, [NotNull] string comment);

        /// <summary>Occurs for event notifications of subscriptions made without a callback.</summary>
        event EventHandler<EasyAENotificationEventArgs> Notification;
    } // IEasyAEClient


    /// <summary>
    /// The settings of an OPC Alarms and Events client instance.
    /// </summary>
    public interface IEasyAEClientSettings
    {
        /// <summary>Parameters that influence the behavior of just this instance.</summary>
        [NotNull]
        EasyAEInstanceParameters InstanceParameters { get; set; }

        /// <summary>Parameters used when the instance is isolated.</summary>
        [NotNull]
        EasyAEAdaptableParameters IsolatedParameters { get; set; }

        /// <summary>Determines whether the instance is isolated (shares no connections with other instances).</summary>
        bool Isolated { get; set; }
    } // IEasyAEClientSettings
}
