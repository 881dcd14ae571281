// Stand-in for the OPC UA .NET stack (Opc.Ua.Client.Subscription, SubscriptionChangeMask): a subscription and
// its monitored items. Create/ApplyChanges/Delete call the subscription services of the session; the session's
// publish thread hands each notification message to ProcessMessage, which passes it through the protected hooks
// (PreprocessNotification, CheckDataChangeNotification, OnStatusChangeNotification, ...) and raises the
// Notification event of each monitored item.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua.Client
{
    [Flags]
    public enum SubscriptionChangeMask
    {
        None = 0x00, Created = 0x01, Deleted = 0x02, Modified = 0x04, ItemsAdded = 0x08, ItemsRemoved = 0x10,
        ItemsCreated = 0x20, ItemsDeleted = 0x40, ItemsModified = 0x80
    } // SubscriptionChangeMask

    public class Subscription : IDisposable
    {
        // Names read through reflection by the EasyOpcUA engine (SubscriptionShim).
        private readonly object m_cache = new object();
        private SubscriptionChangeMask m_changeMask;

        private readonly List<MonitoredItem> _monitoredItems = new List<MonitoredItem>();
        private readonly List<MonitoredItem> _deletedItems = new List<MonitoredItem>();
        private uint _lastSequenceNumber;
        private bool _publishingStopped;

        public Subscription()
        {
            PublishingInterval = 1000;
            KeepAliveCount = 10;
            LifetimeCount = 1000;
            PublishingEnabled = true;
            TimestampsToReturn = TimestampsToReturn.Both;
            // Made through the factory, so a client that hooks it gets its own item type as template.
            DefaultItem = ObjectFactory.NewMonitoredItem0();
        }

        public Subscription(Subscription template) : this(template, false) { }

        public Subscription(Subscription template, bool copyEventHandlers) : this()
        {
            if (template == null) return;
            DisplayName = template.DisplayName;
            PublishingInterval = template.PublishingInterval;
            KeepAliveCount = template.KeepAliveCount;
            LifetimeCount = template.LifetimeCount;
            MaxNotificationsPerPublish = template.MaxNotificationsPerPublish;
            PublishingEnabled = template.PublishingEnabled;
            Priority = template.Priority;
            TimestampsToReturn = template.TimestampsToReturn;
            DefaultItem = template.DefaultItem;
            Handle = template.Handle;
            if (copyEventHandlers) PublishStatusChanged = template.PublishStatusChanged;
        }

        public event EventHandler PublishStatusChanged;

        public string DisplayName { get; set; }
        public int PublishingInterval { get; set; }
        public uint KeepAliveCount { get; set; }
        public uint LifetimeCount { get; set; }
        public uint MaxNotificationsPerPublish { get; set; }
        public bool PublishingEnabled { get; set; }
        public byte Priority { get; set; }
        public TimestampsToReturn TimestampsToReturn { get; set; }
        public MonitoredItem DefaultItem { get; set; }
        public object Handle { get; set; }
        public Session Session { get; internal set; }

        public uint Id { get; private set; }
        public bool Created { get { return Id != 0; } }
        public double CurrentPublishingInterval { get; private set; }
        public uint CurrentKeepAliveCount { get; private set; }
        public uint CurrentLifetimeCount { get; private set; }
        public DateTime LastNotificationTime { get; private set; }

        /// <summary>True while the server has sent no message (not even a keep-alive) for longer than the keep-alive period.</summary>
        public bool PublishingStopped { get { return _publishingStopped; } }

        public IEnumerable<MonitoredItem> MonitoredItems { get { lock (m_cache) return _monitoredItems.ToArray(); } }

        public void AddItem(MonitoredItem monitoredItem)
        {
            if (monitoredItem == null) throw new ArgumentNullException(nameof(monitoredItem));
            lock (m_cache)
            {
                if (_monitoredItems.Contains(monitoredItem)) return;
                _monitoredItems.Add(monitoredItem);
                monitoredItem.Subscription = this;
            }
            m_changeMask |= SubscriptionChangeMask.ItemsAdded;
        }

        public void RemoveItem(MonitoredItem monitoredItem)
        {
            if (monitoredItem == null) throw new ArgumentNullException(nameof(monitoredItem));
            lock (m_cache)
            {
                if (!_monitoredItems.Remove(monitoredItem)) return;
                if (monitoredItem.Status.Created) _deletedItems.Add(monitoredItem);
                monitoredItem.Subscription = null;
            }
            m_changeMask |= SubscriptionChangeMask.ItemsRemoved;
        }

        /// <summary>Creates the subscription on the server, then its monitored items.</summary>
        public void Create()
        {
            if (Session == null) throw new ServiceResultException(StatusCodes.BadInvalidState, "The subscription is not added to a session.");
            if (Created) throw new ServiceResultException(StatusCodes.BadInvalidState, "Subscription has already been created.");
            Session.CreateSubscription(PublishingInterval, LifetimeCount, KeepAliveCount, MaxNotificationsPerPublish, PublishingEnabled,
                Priority, out uint id, out double revisedPublishingInterval, out uint revisedLifetimeCount, out uint revisedKeepAliveCount);
            Id = id;
            CurrentPublishingInterval = revisedPublishingInterval;
            CurrentLifetimeCount = revisedLifetimeCount;
            CurrentKeepAliveCount = revisedKeepAliveCount;
            LastNotificationTime = DateTime.UtcNow;
            m_changeMask |= SubscriptionChangeMask.Created;
            CreateItems();
            ChangesCompleted();
        }

        /// <summary>Deletes the subscription on the server (errors are ignored when silent).</summary>
        public void Delete(bool silent)
        {
            if (!Created) return;
            try
            {
                Session.DeleteSubscription(Id);
            }
            catch (ServiceResultException)
            {
                if (!silent) throw;
            }
            Id = 0;
            lock (m_cache)
                foreach (MonitoredItem item in _monitoredItems) item.Status.SetDeleteResult(null);
            m_changeMask |= SubscriptionChangeMask.Deleted;
            ChangesCompleted();
        }

        public void ApplyChanges()
        {
            DeleteItems();
            ModifyItems();
            CreateItems();
        }

        /// <summary>Resolves the start node of the items that have a relative path (none here: the start node is used as is).</summary>
        public void ResolveItemNodeIds()
        {
            lock (m_cache)
                foreach (MonitoredItem item in _monitoredItems)
                    if (item.ResolvedNodeId == null || item.AttributesModified) item.ResolvedNodeId = item.StartNodeId;
        }

        public IList<MonitoredItem> CreateItems()
        {
            ResolveItemNodeIds();
            var requests = new MonitoredItemCreateRequestCollection();
            var items = new List<MonitoredItem>();
            lock (m_cache)
            {
                foreach (MonitoredItem item in _monitoredItems)
                {
                    if (item.Status.Created) continue;
                    var request = new MonitoredItemCreateRequest();
                    request.ItemToMonitor.NodeId = item.ResolvedNodeId;
                    request.ItemToMonitor.AttributeId = item.AttributeId;
                    request.ItemToMonitor.IndexRange = item.IndexRange;
                    request.ItemToMonitor.DataEncoding = item.Encoding;
                    request.MonitoringMode = item.MonitoringMode;
                    request.RequestedParameters.ClientHandle = item.ClientHandle;
                    request.RequestedParameters.SamplingInterval = item.SamplingInterval;
                    request.RequestedParameters.QueueSize = item.QueueSize;
                    request.RequestedParameters.DiscardOldest = item.DiscardOldest;
                    if (item.Filter != null) request.RequestedParameters.Filter = new ExtensionObject(item.Filter);
                    requests.Add(request);
                    items.Add(item);
                }
            }
            if (requests.Count == 0) return items;
            ResponseHeader responseHeader = Session.CreateMonitoredItems(null, Id, TimestampsToReturn, requests,
                out MonitoredItemCreateResultCollection results, out DiagnosticInfoCollection diagnosticInfos);
            ClientBase.ValidateResponse(results, items);
            for (int i = 0; i < items.Count; i++)
                items[i].SetCreateResult(requests[i], results[i], i, diagnosticInfos, responseHeader);
            m_changeMask |= SubscriptionChangeMask.ItemsCreated;
            ChangesCompleted();
            return items;
        }

        public IList<MonitoredItem> ModifyItems()
        {
            var requests = new MonitoredItemModifyRequestCollection();
            var items = new List<MonitoredItem>();
            lock (m_cache)
            {
                foreach (MonitoredItem item in _monitoredItems)
                {
                    if (!item.Status.Created || !item.AttributesModified) continue;
                    var request = new MonitoredItemModifyRequest { MonitoredItemId = item.Status.Id };
                    request.RequestedParameters.ClientHandle = item.ClientHandle;
                    request.RequestedParameters.SamplingInterval = item.SamplingInterval;
                    request.RequestedParameters.QueueSize = item.QueueSize;
                    request.RequestedParameters.DiscardOldest = item.DiscardOldest;
                    if (item.Filter != null) request.RequestedParameters.Filter = new ExtensionObject(item.Filter);
                    requests.Add(request);
                    items.Add(item);
                }
            }
            if (requests.Count == 0) return items;
            ResponseHeader responseHeader = Session.ModifyMonitoredItems(Id, TimestampsToReturn, requests, out MonitoredItemModifyResultCollection results);
            ClientBase.ValidateResponse(results, items);
            for (int i = 0; i < items.Count; i++)
                items[i].SetModifyResult(requests[i], results[i], i, null, responseHeader);
            m_changeMask |= SubscriptionChangeMask.ItemsModified;
            ChangesCompleted();
            return items;
        }

        public IList<MonitoredItem> DeleteItems()
        {
            List<MonitoredItem> items;
            lock (m_cache)
            {
                items = _deletedItems.ToList();
                _deletedItems.Clear();
            }
            if (items.Count == 0) return items;
            var ids = new UInt32Collection(items.Select(item => item.Status.Id));
            ResponseHeader responseHeader = Session.DeleteMonitoredItems(Id, ids, out StatusCodeCollection results);
            ClientBase.ValidateResponse(results, items);
            for (int i = 0; i < items.Count; i++)
                items[i].SetDeleteResult(ids[i], results[i], i, null, responseHeader);
            m_changeMask |= SubscriptionChangeMask.ItemsDeleted;
            ChangesCompleted();
            return items;
        }

        public void ChangesCompleted()
        {
            m_changeMask = SubscriptionChangeMask.None;
        }

        #region Hooks

        protected virtual bool PreprocessNotification(NotificationMessage message) { return true; }

        protected virtual bool CheckDataChangeNotification(DataChangeNotification dataChangeNotification, int notificationDataIndex,
            NotificationMessage notificationMessage)
        {
            return true;
        }

        protected virtual void OnMonitoredItemNotificationClientHandleUnknown(NotificationMessage message, DataChangeNotification notifications,
            MonitoredItemNotification notification)
        {
        }

        protected virtual void OnStatusChangeNotification(StatusChangeNotification statusChangeNotification) { }

        protected virtual void BeforeRepublishMissing(IEnumerable<uint> sequenceNumbersToRepublish) { }

        #endregion

        /// <summary>Takes one notification message (or keep-alive) of this subscription from the session's publish thread.</summary>
        internal void ProcessMessage(NotificationMessage message)
        {
            bool wasStopped = _publishingStopped;
            LastNotificationTime = DateTime.UtcNow;
            _publishingStopped = false;
            if (wasStopped) PublishStatusChanged?.Invoke(this, EventArgs.Empty);

            if (message.NotificationData == null || message.NotificationData.Count == 0) return;
            if (_lastSequenceNumber != 0 && message.SequenceNumber > _lastSequenceNumber + 1)
                BeforeRepublishMissing(Enumerable.Range(0, (int)(message.SequenceNumber - _lastSequenceNumber - 1)).Select(i => _lastSequenceNumber + 1 + (uint)i));
            _lastSequenceNumber = message.SequenceNumber;
            if (!PreprocessNotification(message)) return;

            for (int i = 0; i < message.NotificationData.Count; i++)
            {
                object body = message.NotificationData[i] == null ? null : message.NotificationData[i].Body;
                if (body is DataChangeNotification dataChange)
                {
                    if (!CheckDataChangeNotification(dataChange, i, message)) continue;
                    foreach (MonitoredItemNotification notification in dataChange.MonitoredItems)
                    {
                        notification.Message = message;
                        MonitoredItem item;
                        lock (m_cache) item = _monitoredItems.FirstOrDefault(m => m.ClientHandle == notification.ClientHandle);
                        if (item == null)
                        {
                            OnMonitoredItemNotificationClientHandleUnknown(message, dataChange, notification);
                            continue;
                        }
                        item.RaiseNotification(notification);
                    }
                }
                else if (body is StatusChangeNotification statusChange)
                {
                    OnStatusChangeNotification(statusChange);
                }
            }
        }

        /// <summary>Raises PublishStatusChanged when the keep-alive period has passed without any message.</summary>
        internal void CheckPublishingStopped()
        {
            if (_publishingStopped || !Created) return;
            double keepAlivePeriod = CurrentPublishingInterval * Math.Max(1u, CurrentKeepAliveCount);
            if ((DateTime.UtcNow - LastNotificationTime).TotalMilliseconds <= keepAlivePeriod + 1000) return;
            _publishingStopped = true;
            PublishStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    } // Subscription
}
