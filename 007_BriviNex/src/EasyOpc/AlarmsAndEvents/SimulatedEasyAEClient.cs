using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// A simulated <see cref="IEasyAEClient"/> over a fixed area space and event categories held in memory, used in
    /// design and simulation modes (browse controls). Subscriptions are kept; refreshes and acknowledgements notify them.
    /// </summary>
    public class SimulatedEasyAEClient : IEasyAEClient
    {
        private const int OpcEInvalidArgument = unchecked((int)0x80070057);

        [NotNull] private readonly object _lock = new object();
        // Areas and sources by the qualified name of their parent ("" for the root).
        [NotNull] private readonly Dictionary<string, List<AENodeElement>> _children = new Dictionary<string, List<AENodeElement>>();
        [NotNull] private readonly AECategoryElementCollection _categories = new AECategoryElementCollection();
        // Condition names by source qualified name, and their category IDs.
        [NotNull] private readonly Dictionary<string, Dictionary<string, long>> _sourceConditions =
            new Dictionary<string, Dictionary<string, long>>(StringComparer.OrdinalIgnoreCase);
        [NotNull] private readonly Dictionary<int, Subscription> _subscriptions = new Dictionary<int, Subscription>();
        private int _lastHandle;

        /// <summary>A simulated client with a sample area space and event categories.</summary>
        [NotNull]
        public static SimulatedEasyAEClient Sample
        {
            get
            {
                // Each access builds a new client; callers may modify it freely.
                var client = new SimulatedEasyAEClient();
                AECategoryElement level = client.AddCategory(1, "Level", AEEventTypes.Condition);
                client.AddCondition(level, "Level", "HI HI", "HI", "LO", "LO LO");
                client.AddAttribute(level, 1, "Current Value", VarTypes.R8);
                client.AddAttribute(level, 2, "Limit Value", VarTypes.R8);
                AECategoryElement deviation = client.AddCategory(2, "Deviation", AEEventTypes.Condition);
                client.AddCondition(deviation, "Deviation", "Deviation");
                client.AddAttribute(deviation, 1, "Current Value", VarTypes.R8);
                AECategoryElement systemMessage = client.AddCategory(11, "System Message", AEEventTypes.Simple);
                client.AddAttribute(systemMessage, 1, "Uptime Seconds", VarTypes.I4);
                client.AddCategory(21, "Operator Process Change", AEEventTypes.Tracking);
                client.AddSource("Plant.Area1", "Tank", "Level", 1);
                client.AddSource("Plant.Area1", "Boiler", "Deviation", 2);
                client.AddSource("Plant.Area2", "Valve", null, 0);
                client.AddSource("System", "Server", null, 0);
                return client;
            }
        }

        /// <summary>Adds an event category.</summary>
        [NotNull]
        public AECategoryElement AddCategory(long categoryId, [NotNull] string description, AEEventTypes eventTypes)
        {
            var categoryElement = new AECategoryElement { CategoryId = categoryId, Description = description, EventTypes = eventTypes };
            _categories.Add(categoryElement);
            return categoryElement;
        }

        /// <summary>Adds a condition with the given subconditions to a category.</summary>
        public void AddCondition([NotNull] AECategoryElement categoryElement, [NotNull] string conditionName,
            [NotNull] params string[] subconditionNames)
        {
            var conditionElement = new AEConditionElement { Name = conditionName };
            foreach (string subconditionName in subconditionNames)
                conditionElement.SubconditionElements.Add(new AESubconditionElement { Name = subconditionName, Definition = subconditionName,
                    Severity = 500, Description = conditionName + " " + subconditionName });
            categoryElement.ConditionElements.Add(conditionElement);
        }

        /// <summary>Adds an attribute to a category.</summary>
        public void AddAttribute([NotNull] AECategoryElement categoryElement, long attributeId, [NotNull] string description, VarTypes dataType)
        {
            categoryElement.AttributeElements.Add(new AEAttributeElement { AttributeId = attributeId, Description = description,
                DataType = new VarType(dataType) });
        }

        /// <summary>Adds a source (and the areas on its dotted path, if new), with an optional condition of a category.</summary>
        public void AddSource([NotNull] string areaPath, [NotNull] string sourceName, [CanBeNull] string conditionName, long categoryId)
        {
            string parent = "";
            foreach (string areaName in areaPath.Split('.'))
            {
                string qualifiedName = (parent.Length == 0) ? areaName : parent + "." + areaName;
                if (!_children.ContainsKey(qualifiedName))
                {
                    GetChildren(parent).Add(new AENodeElement { Name = areaName, QualifiedName = qualifiedName, IsArea = true, HasChildren = true });
                    _children.Add(qualifiedName, new List<AENodeElement>());
                }
                parent = qualifiedName;
            }
            string sourceQualifiedName = parent + "." + sourceName;
            GetChildren(parent).Add(new AENodeElement { Name = sourceName, QualifiedName = sourceQualifiedName, IsSource = true });
            var conditions = new Dictionary<string, long>();
            if (conditionName != null)
                conditions.Add(conditionName, categoryId);
            _sourceConditions[sourceQualifiedName] = conditions;
        }

        #region IEasyAEClient

        /// <inheritdoc/>
        public AENodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, AENodeDescriptor parentNodeDescriptor,
            AEBrowseParameters browseParameters)
        {
            List<AENodeElement> children;
            if (!_children.TryGetValue(parentNodeDescriptor.QualifiedName ?? "", out children))
                throw new OpcException("The area is not known to the server.", OpcEInvalidArgument);
            var result = new AENodeElementCollection();
            foreach (AENodeElement element in children)
            {
                if ((browseParameters.BrowseFilter == AEBrowseFilter.Area) && !element.IsArea) continue;
                if ((browseParameters.BrowseFilter == AEBrowseFilter.Source) && !element.IsSource) continue;
                if (!MatchesName(element.Name, browseParameters.NameFilter)) continue;
                result.Add(element);
            }
            return result;
        }

        /// <inheritdoc/>
        public AECategoryElementCollection QueryEventCategories(ServerDescriptor serverDescriptor, AEEventType eventTypes)
        {
            AEEventTypes types = (eventTypes == null) ? AEEventTypes.All : eventTypes.InternalValue;
            var result = new AECategoryElementCollection();
            foreach (AECategoryElement categoryElement in _categories)
                if ((categoryElement.EventTypes & types) != 0)
                    result.Add(categoryElement);
            return result;
        }

        /// <inheritdoc/>
        public AEConditionElementCollection QueryCategoryConditions(ServerDescriptor serverDescriptor, long categoryId)
        {
            return GetCategory(categoryId).ConditionElements;
        }

        /// <inheritdoc/>
        public AEAttributeElementCollection QueryCategoryAttributes(ServerDescriptor serverDescriptor, long categoryId)
        {
            return GetCategory(categoryId).AttributeElements;
        }

        /// <inheritdoc/>
        public AEConditionElementCollection QuerySourceConditions(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor)
        {
            var result = new AEConditionElementCollection();
            foreach (KeyValuePair<string, long> pair in GetSourceConditions(sourceDescriptor.QualifiedName))
                result.Add(GetCategory(pair.Value).ConditionElements[pair.Key]);
            return result;
        }

        /// <inheritdoc/>
        public int SubscribeEvents(ServerDescriptor serverDescriptor, AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive, EventHandler<EasyAENotificationEventArgs> callback, object state)
        {
            int handle;
            lock (_lock)
            {
                handle = ++_lastHandle;
                _subscriptions.Add(handle, new Subscription { ServerDescriptor = serverDescriptor,
                    SubscriptionParameters = subscriptionParameters, Callback = callback, State = state });
            }
            if (refreshWhenActive)
                RefreshEventSubscription(handle);
            return handle;
        }

        /// <inheritdoc/>
        public void ChangeEventSubscription(int handle, AESubscriptionParameters subscriptionParameters)
        {
            lock (_lock)
                GetSubscription(handle).SubscriptionParameters = subscriptionParameters;
        }

        /// <inheritdoc/>
        public void UnsubscribeEvents(int handle)
        {
            lock (_lock)
                _subscriptions.Remove(handle);
        }

        /// <inheritdoc/>
        public void UnsubscribeAllEvents()
        {
            lock (_lock)
                _subscriptions.Clear();
        }

        /// <inheritdoc/>
        public void RefreshEventSubscription(int handle)
        {
            // No condition is active in the simulated space, so a refresh sends only its completion.
            Subscription subscription;
            lock (_lock)
                subscription = GetSubscription(handle);
            Notify(handle, subscription, null, true, true);
        }

        /// <inheritdoc/>
        public void AcknowledgeCondition(ServerDescriptor serverDescriptor, AENodeDescriptor sourceDescriptor, string conditionName,
            DateTime activeTime, long cookie, string acknowledgerId, string comment)
        {
            long categoryId;
            if (!GetSourceConditions(sourceDescriptor.QualifiedName).TryGetValue(conditionName, out categoryId))
                throw new OpcException("The condition is not known on the source.", OpcEInvalidArgument);
            var @event = new AEEvent(sourceDescriptor.QualifiedName, DateTime.UtcNow, "Condition acknowledged: " + comment,
                AEEventTypes.Condition, categoryId, 500, new AEAttributeValueDictionary(), conditionName, "", true,
                false, true, new DAQuality(DAQuality.GoodNonspecific), false, activeTime, cookie, acknowledgerId);
            List<KeyValuePair<int, Subscription>> subscriptions;
            lock (_lock)
                subscriptions = _subscriptions.ToList();
            foreach (KeyValuePair<int, Subscription> pair in subscriptions)
                Notify(pair.Key, pair.Value, @event, false, false);
        }

        /// <inheritdoc/>
        public event EventHandler<EasyAENotificationEventArgs> Notification;

        #endregion

        private sealed class Subscription
        {
            public ServerDescriptor ServerDescriptor;
            public AESubscriptionParameters SubscriptionParameters;
            public EventHandler<EasyAENotificationEventArgs> Callback;
            public object State;
        }

        [NotNull]
        private List<AENodeElement> GetChildren([NotNull] string qualifiedName)
        {
            List<AENodeElement> children;
            if (!_children.TryGetValue(qualifiedName, out children))
                _children.Add(qualifiedName, children = new List<AENodeElement>());
            return children;
        }

        [NotNull]
        private AECategoryElement GetCategory(long categoryId)
        {
            AECategoryElement categoryElement;
            if (!_categories.TryGetValue(categoryId, out categoryElement))
                throw new OpcException("The event category is not known to the server.", OpcEInvalidArgument);
            return categoryElement;
        }

        [NotNull]
        private Dictionary<string, long> GetSourceConditions([CanBeNull] string qualifiedName)
        {
            Dictionary<string, long> conditions;
            if ((qualifiedName == null) || !_sourceConditions.TryGetValue(qualifiedName, out conditions))
                throw new OpcException("The source is not known to the server.", OpcEInvalidArgument);
            return conditions;
        }

        [NotNull]
        private Subscription GetSubscription(int handle)
        {
            Subscription subscription;
            if (!_subscriptions.TryGetValue(handle, out subscription))
                throw new ArgumentException("The event subscription handle is not known.", "handle");
            return subscription;
        }

        private void Notify(int handle, [NotNull] Subscription subscription, [CanBeNull] AEEvent @event, bool refresh, bool refreshComplete)
        {
            var e = new EasyAENotificationEventArgs(subscription.State, handle, subscription.ServerDescriptor,
                subscription.SubscriptionParameters, null, 0, refresh, refreshComplete, @event);
            EventHandler<EasyAENotificationEventArgs> handler = subscription.Callback ?? Notification;
            if (handler != null) handler(this, e);
        }

        private static bool MatchesName([NotNull] string name, [CanBeNull] string filter)
        {
            if (String.IsNullOrEmpty(filter) || (filter == "*")) return true;
            return Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(name, filter, Microsoft.VisualBasic.CompareMethod.Text);
        }
    } // SimulatedEasyAEClient
}
