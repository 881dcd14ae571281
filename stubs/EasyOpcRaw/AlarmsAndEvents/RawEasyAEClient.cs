// Stand-in for BriviNex.EasyOpcRaw.AlarmsAndEvents.RawEasyAEClient of the native raw engine (part
// 023, a mixed-mode C++/CLI assembly over COM OPC AE servers), which 021's NativeEasyAEClient
// creates by type name. Here it works over the simulated AE server of ../Simulation: browsing of
// areas and sources, event categories, conditions and attributes, event subscriptions with
// refresh, and acknowledgement of conditions.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using BriviNex.BaseLib.ComInterop;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpcRaw.Simulation;

namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    public class RawEasyAEClient : IRawEasyAEClient, IEasyAEClient, IEasyAEClientSettings
    {
        private readonly object _sync = new object();
        private readonly Dictionary<int, Subscription> _subscriptions = new Dictionary<int, Subscription>();
        private readonly RawEasyAEClientHoldPeriods _holdPeriods = new RawEasyAEClientHoldPeriods();
        private readonly RawEasyAEClientMode _clientMode = new RawEasyAEClientMode();
        private int _lastHandle;
        private bool _disposed;

        /// <summary>One event subscription: the client's arguments and the server-side subscription.</summary>
        private sealed class Subscription
        {
            public int Handle;
            public ServerDescriptor ServerDescriptor;
            public AESubscriptionParameters Parameters;
            public EventHandler<EasyAENotificationEventArgs> Callback;
            public object State;
            public SimulatedAEServer Server;
            public SimulatedAESubscription ServerSubscription;
        }

        public RawEasyAEClient()
        {
            InstanceParameters = new EasyAEInstanceParameters();
            IsolatedParameters = new EasyAEAdaptableParameters();
        }

        ~RawEasyAEClient()
        {
            Dispose(false);
        }


        #region Settings

        public EasyAEInstanceParameters InstanceParameters { get; set; }

        public EasyAEAdaptableParameters IsolatedParameters { get; set; }

        public bool Isolated { get; set; }

        public IRawEasyAEClientHoldPeriods HoldPeriods { get { return _holdPeriods; } }

        public IRawEasyAEClientMode ClientMode { get { return _clientMode; } }

        /// <summary>Context on which notifications are posted; with none, they are raised on the server's thread.</summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        #endregion


        #region Browsing and queries

        public AENodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, AENodeDescriptor parentNodeDescriptor,
            AEBrowseParameters browseParameters)
        {
            if (parentNodeDescriptor == null) throw new ArgumentNullException("parentNodeDescriptor");
            if (browseParameters == null) throw new ArgumentNullException("browseParameters");
            SimulatedAEServer server = Connect(serverDescriptor);
            SimulatedAENode parent = server.FindNode(parentNodeDescriptor.QualifiedName);
            if (parent == null || parent.IsSource)
                throw RawSupport.GetException(OpcErrors.E_INVALIDARG);
            var collection = new AENodeElementCollection();
            foreach (SimulatedAENode node in parent.Children)
            {
                if (node.IsSource ? browseParameters.BrowseFilter == AEBrowseFilter.Area
                                  : browseParameters.BrowseFilter == AEBrowseFilter.Source)
                    continue;
                if (!Wildcard.Matches(node.Name, browseParameters.NameFilter))
                    continue;
                collection.Add(new AENodeElement
                {
                    Name = node.Name,
                    QualifiedName = node.QualifiedName,
                    IsArea = !node.IsSource,
                    IsSource = node.IsSource,
                    HasChildren = node.Children.Count != 0,
                });
            }
            return collection;
        }

        public AECategoryElementCollection QueryEventCategories(ServerDescriptor serverDescriptor, AEEventType eventTypes)
        {
            SimulatedAEServer server = Connect(serverDescriptor);
            long types = (eventTypes == null) ? (long)AEEventTypes.All : eventTypes.NumericalValue;
            var collection = new AECategoryElementCollection();
            foreach (SimulatedAECategory category in server.Categories.Where(c => (c.EventType & types) != 0))
            {
                var element = new AECategoryElement
                {
                    CategoryId = category.CategoryId,
                    Description = category.Description,
                    EventTypes = (AEEventTypes)category.EventType,
                };
                foreach (AEConditionElement condition in MakeConditionElements(category.Conditions))
                    element.ConditionElements.Add(condition);
                foreach (AEAttributeElement attribute in MakeAttributeElements(category.Attributes))
                    element.AttributeElements.Add(attribute);
                collection.Add(element);
            }
            return collection;
        }

        public AEConditionElementCollection QueryCategoryConditions(ServerDescriptor serverDescriptor, long categoryId)
        {
            SimulatedAECategory category = FindCategory(Connect(serverDescriptor), categoryId);
            var collection = new AEConditionElementCollection();
            foreach (AEConditionElement element in MakeConditionElements(category.Conditions))
                collection.Add(element);
            return collection;
        }

        public AEAttributeElementCollection QueryCategoryAttributes(ServerDescriptor serverDescriptor, long categoryId)
        {
            SimulatedAECategory category = FindCategory(Connect(serverDescriptor), categoryId);
            var collection = new AEAttributeElementCollection();
            foreach (AEAttributeElement element in MakeAttributeElements(category.Attributes))
                collection.Add(element);
            return collection;
        }

        public AEConditionElementCollection QuerySourceConditions(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor)
        {
            if (sourceDescriptor == null) throw new ArgumentNullException("sourceDescriptor");
            SimulatedAEServer server = Connect(serverDescriptor);
            SimulatedAENode source = server.FindNode(sourceDescriptor.QualifiedName);
            if (source == null || !source.IsSource)
                throw RawSupport.GetException(OpcErrors.E_INVALIDARG);
            string[] names = server.GetSourceConditionNames(source.QualifiedName);
            var collection = new AEConditionElementCollection();
            foreach (AEConditionElement element in MakeConditionElements(server.Categories
                .SelectMany(c => c.Conditions).Where(c => names.Contains(c.Name))))
                collection.Add(element);
            return collection;
        }

        private static SimulatedAECategory FindCategory(SimulatedAEServer server, long categoryId)
        {
            SimulatedAECategory category = server.FindCategory(categoryId);
            if (category == null)
                throw RawSupport.GetException(OpcErrors.E_INVALIDARG);
            return category;
        }

        private static IEnumerable<AEConditionElement> MakeConditionElements(IEnumerable<SimulatedAEConditionDefinition> conditions)
        {
            foreach (SimulatedAEConditionDefinition condition in conditions)
            {
                var element = new AEConditionElement { Name = condition.Name };
                foreach (SimulatedAESubcondition subcondition in condition.Subconditions)
                    element.SubconditionElements.Add(new AESubconditionElement
                    {
                        Name = subcondition.Name,
                        Definition = subcondition.Definition,
                        Severity = subcondition.Severity,
                        Description = subcondition.Description,
                    });
                yield return element;
            }
        }

        private static IEnumerable<AEAttributeElement> MakeAttributeElements(IEnumerable<SimulatedAEAttribute> attributes)
        {
            return attributes.Select(attribute => new AEAttributeElement
            {
                AttributeId = attribute.AttributeId,
                Description = attribute.Description,
                DataType = new VarType((int)attribute.DataType),
            });
        }

        #endregion


        #region Subscriptions

        public int SubscribeEvents(ServerDescriptor serverDescriptor, AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive, EventHandler<EasyAENotificationEventArgs> callback, object state)
        {
            if (subscriptionParameters == null) throw new ArgumentNullException("subscriptionParameters");
            SimulatedAEServer server = Connect(serverDescriptor);
            Subscription subscription;
            lock (_sync)
            {
                if (_disposed) throw new ObjectDisposedException(GetType().Name);
                subscription = new Subscription
                {
                    Handle = ++_lastHandle,
                    ServerDescriptor = serverDescriptor,
                    Parameters = subscriptionParameters,
                    Callback = callback,
                    State = state,
                    Server = server,
                };
                subscription.ServerSubscription = MakeServerSubscription(subscription);
                _subscriptions.Add(subscription.Handle, subscription);
            }
            server.AddSubscription(subscription.ServerSubscription);
            if (refreshWhenActive && subscriptionParameters.Active)
                Refresh(subscription);
            return subscription.Handle;
        }

        public void ChangeEventSubscription(int handle, AESubscriptionParameters subscriptionParameters)
        {
            if (subscriptionParameters == null) throw new ArgumentNullException("subscriptionParameters");
            Subscription subscription = GetSubscription(handle);
            SimulatedAESubscription old = subscription.ServerSubscription;
            lock (_sync)
            {
                subscription.Parameters = subscriptionParameters;
                subscription.ServerSubscription = MakeServerSubscription(subscription);
            }
            subscription.Server.RemoveSubscription(old);
            subscription.Server.AddSubscription(subscription.ServerSubscription);
        }

        public void UnsubscribeEvents(int handle)
        {
            Subscription subscription;
            lock (_sync)
            {
                if (!_subscriptions.TryGetValue(handle, out subscription))
                    return;
                _subscriptions.Remove(handle);
            }
            subscription.Server.RemoveSubscription(subscription.ServerSubscription);
        }

        public void UnsubscribeAllEvents()
        {
            int[] handles;
            lock (_sync)
                handles = _subscriptions.Keys.ToArray();
            foreach (int handle in handles)
                UnsubscribeEvents(handle);
        }

        public void RefreshEventSubscription(int handle)
        {
            Refresh(GetSubscription(handle));
        }

        private Subscription GetSubscription(int handle)
        {
            lock (_sync)
            {
                Subscription subscription;
                if (!_subscriptions.TryGetValue(handle, out subscription))
                    throw new ArgumentException("Unknown event subscription handle.", "handle");
                return subscription;
            }
        }

        private SimulatedAESubscription MakeServerSubscription(Subscription subscription)
        {
            AESubscriptionParameters parameters = subscription.Parameters;
            AESubscriptionFilter filter = parameters.Filter;
            var serverSubscription = new SimulatedAESubscription
            {
                Active = parameters.Active,
                Sink = events => OnEvents(subscription, events),
            };
            if (filter != null)
            {
                serverSubscription.EventTypes = (int)filter.EventTypes;
                serverSubscription.Categories = (filter.Categories ?? new long[0]).ToArray();
                serverSubscription.LowSeverity = filter.LowSeverity;
                serverSubscription.HighSeverity = filter.HighSeverity;
                serverSubscription.Areas = (filter.Areas ?? new string[0]).ToArray();
                serverSubscription.Sources = (filter.Sources ?? new string[0]).ToArray();
            }
            return serverSubscription;
        }

        /// <summary>Sends the current condition states, then a refresh-complete notification.</summary>
        private void Refresh(Subscription subscription)
        {
            subscription.Server.Refresh(subscription.ServerSubscription);
            Notify(subscription, new EasyAENotificationEventArgs(subscription.State, subscription.Handle,
                subscription.ServerDescriptor, subscription.Parameters, null, 0, true, true, null));
        }

        private void OnEvents(Subscription subscription, SimulatedAEEvent[] events)
        {
            lock (_sync)
            {
                if (!_subscriptions.ContainsKey(subscription.Handle))
                    return;
            }
            foreach (SimulatedAEEvent e in events)
                Notify(subscription, new EasyAENotificationEventArgs(subscription.State, subscription.Handle,
                    subscription.ServerDescriptor, subscription.Parameters, null, 0, e.Refresh, false,
                    MakeEvent(subscription.Parameters, e)));
        }

        /// <summary>The event as the client sees it, with the attributes selected for its category.</summary>
        private static AEEvent MakeEvent(AESubscriptionParameters parameters, SimulatedAEEvent e)
        {
            var attributeValues = new AEAttributeValueDictionary();
            AEAttributeSetDictionary selected = parameters.ReturnedAttributesByCategory;
            long[] attributeIds;
            if (selected != null && selected.TryGetValue(e.CategoryId, out attributeIds) && attributeIds != null)
            {
                foreach (long attributeId in attributeIds)
                {
                    object value;
                    attributeValues.Add(attributeId, e.Attributes.TryGetValue(attributeId, out value) ? value : null);
                }
            }
            return new AEEvent(e.Source, e.Time, e.Message, (AEEventTypes)e.EventType, e.CategoryId, e.Severity,
                attributeValues, e.ConditionName, e.SubconditionName, e.Enabled, e.Active, e.Acknowledged,
                new DAQuality(e.Quality), e.AckRequired, e.ActiveTime, e.Cookie, e.ActorId);
        }

        /// <summary>
        /// The notification goes to the callback given with the subscription, or, when there is
        /// none, to the Notification event.
        /// </summary>
        private void Notify(Subscription subscription, EasyAENotificationEventArgs e)
        {
            RawSupport.Deliver(SynchronizationContext, () =>
            {
                if (subscription.Callback != null)
                    subscription.Callback(this, e);
                else
                {
                    EventHandler<EasyAENotificationEventArgs> notification = Notification;
                    if (notification != null)
                        notification(this, e);
                }
            });
        }

        public event EventHandler<EasyAENotificationEventArgs> Notification;

        #endregion


        #region Conditions

        public void AcknowledgeCondition(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor, string conditionName,
            DateTime activeTime, long cookie, string acknowledgerId, string comment)
        {
            if (sourceDescriptor == null) throw new ArgumentNullException("sourceDescriptor");
            if (conditionName == null) throw new ArgumentNullException("conditionName");
            SimulatedAEServer server = Connect(serverDescriptor);
            if (string.IsNullOrEmpty(acknowledgerId))
                acknowledgerId = _clientMode.AcknowledgerId;
            RawSupport.Check(server.AcknowledgeCondition(sourceDescriptor.QualifiedName, conditionName, activeTime, cookie,
                acknowledgerId, comment ?? ""));
        }

        #endregion


        private static SimulatedAEServer Connect(ServerDescriptor serverDescriptor)
        {
            SimulatedAEServer server;
            RawSupport.Check(RawSupport.ConnectAE(serverDescriptor, out server));
            return server;
        }


        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            Subscription[] subscriptions;
            lock (_sync)
            {
                _disposed = true;
                subscriptions = _subscriptions.Values.ToArray();
                _subscriptions.Clear();
            }
            foreach (Subscription subscription in subscriptions)
                subscription.Server.RemoveSubscription(subscription.ServerSubscription);
        }

        #endregion
    }
}
