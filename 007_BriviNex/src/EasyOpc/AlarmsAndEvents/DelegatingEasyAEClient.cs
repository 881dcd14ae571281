using System;
using System.ComponentModel;

using JetBrains.Annotations;

using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// An OPC Alarms and Events client that hands every operation to an inner client.
    /// </summary>
    [ToolboxItem(false)]
    public class DelegatingEasyAEClient : Component, IEasyAEClient
    {
        [CanBeNull]
        private EventHandler<EasyAENotificationEventArgs> _notification;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerClient">The client that performs the operations.</param>
        protected DelegatingEasyAEClient([NotNull] IEasyAEClient innerClient)
        {
            if (innerClient == null) throw new ArgumentNullException("innerClient");
            InnerClient = innerClient;
        }

        /// <summary>The client that performs the operations.</summary>
        [NotNull]
        protected IEasyAEClient InnerClient { get; private set; }

        /// <inheritdoc/>
        public virtual AENodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, AENodeDescriptor parentNodeDescriptor,
            AEBrowseParameters browseParameters)
        {
            return InnerClient.BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters);
        }

        /// <inheritdoc/>
        public virtual AECategoryElementCollection QueryEventCategories(ServerDescriptor serverDescriptor, AEEventType eventTypes)
        {
            return InnerClient.QueryEventCategories(serverDescriptor, eventTypes);
        }

        /// <inheritdoc/>
        public virtual AEConditionElementCollection QueryCategoryConditions(ServerDescriptor serverDescriptor, long categoryId)
        {
            return InnerClient.QueryCategoryConditions(serverDescriptor, categoryId);
        }

        /// <inheritdoc/>
        public virtual AEAttributeElementCollection QueryCategoryAttributes(ServerDescriptor serverDescriptor, long categoryId)
        {
            return InnerClient.QueryCategoryAttributes(serverDescriptor, categoryId);
        }

        /// <inheritdoc/>
        public virtual AEConditionElementCollection QuerySourceConditions(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor)
        {
            return InnerClient.QuerySourceConditions(serverDescriptor, sourceDescriptor);
        }

        /// <inheritdoc/>
        public virtual int SubscribeEvents(ServerDescriptor serverDescriptor, AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive, EventHandler<EasyAENotificationEventArgs> callback, object state)
        {
            return InnerClient.SubscribeEvents(serverDescriptor, subscriptionParameters, refreshWhenActive, callback, state);
        }

        /// <inheritdoc/>
        public virtual void ChangeEventSubscription(int handle, AESubscriptionParameters subscriptionParameters)
        {
            InnerClient.ChangeEventSubscription(handle, subscriptionParameters);
        }

        /// <inheritdoc/>
        public virtual void UnsubscribeEvents(int handle)
        {
            InnerClient.UnsubscribeEvents(handle);
        }

        /// <inheritdoc/>
        public virtual void UnsubscribeAllEvents()
        {
            InnerClient.UnsubscribeAllEvents();
        }

        /// <inheritdoc/>
        public virtual void RefreshEventSubscription(int handle)
        {
            InnerClient.RefreshEventSubscription(handle);
        }

        /// <inheritdoc/>
        public virtual void AcknowledgeCondition(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor,
            string conditionName, DateTime activeTime, long cookie, string acknowledgerId, string comment)
        {
            InnerClient.AcknowledgeCondition(serverDescriptor, sourceDescriptor, conditionName, activeTime, cookie, acknowledgerId, comment);
        }

        /// <summary>
        /// Occurs for event notifications; raised with this client as the sender.
        /// </summary>
        public event EventHandler<EasyAENotificationEventArgs> Notification
        {
            add
            {
                lock (this)
                {
                    if (_notification == null) InnerClient.Notification += InnerClientOnNotification;
                    _notification += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _notification -= value;
                    if (_notification == null) InnerClient.Notification -= InnerClientOnNotification;
                }
            }
        }

        /// <summary>Raises the <see cref="Notification"/> event.</summary>
        protected virtual void OnNotification([NotNull] EasyAENotificationEventArgs e)
        {
            EventHandler<EasyAENotificationEventArgs> handler = _notification;
            if (handler != null) handler(this, e);
        }

        /// <summary>Disposes the inner client too.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var disposable = InnerClient as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InnerClientOnNotification(object sender, EasyAENotificationEventArgs e)
        {
            OnNotification(e);
        }
    } // DelegatingEasyAEClient
}
