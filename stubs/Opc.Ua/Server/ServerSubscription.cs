// Stand-in for an OPC UA server (no such server can be had here): the subscriptions of a simulated-server
// session. A timer per subscription samples its monitored items at (about) their sampling intervals, queues
// the data changes that pass the item's filter, and at each publishing interval makes a notification message
// (or, after KeepAliveCount empty intervals, a keep-alive) that Publish hands to the client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Opc.Ua.Server
{
    internal sealed partial class ServerSession
    {
        private readonly Queue<KeyValuePair<ServerSubscription, NotificationMessage>> _ready = new Queue<KeyValuePair<ServerSubscription, NotificationMessage>>();

        public void CreateSubscription(double requestedPublishingInterval, uint requestedLifetimeCount, uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish, bool publishingEnabled, byte priority, out uint subscriptionId, out double revisedPublishingInterval,
            out uint revisedLifetimeCount, out uint revisedMaxKeepAliveCount)
        {
            CheckOpen();
            revisedPublishingInterval = Math.Max(50, Math.Min(double.IsNaN(requestedPublishingInterval) ? 1000 : requestedPublishingInterval, 3600000));
            revisedMaxKeepAliveCount = Math.Max(1u, Math.Min(requestedMaxKeepAliveCount, 10000u));
            revisedLifetimeCount = Math.Max(requestedLifetimeCount, 3 * revisedMaxKeepAliveCount);
            subscriptionId = _server.NextSubscriptionId();
            var subscription = new ServerSubscription(this, subscriptionId, revisedPublishingInterval, revisedMaxKeepAliveCount, publishingEnabled);
            lock (_publishLock) _subscriptions.Add(subscriptionId, subscription);
            subscription.Start();
        }

        public void DeleteSubscription(uint subscriptionId)
        {
            ServerSubscription subscription = GetSubscription(subscriptionId);
            lock (_publishLock)
            {
                _subscriptions.Remove(subscriptionId);
                var kept = _ready.Where(pair => pair.Key != subscription).ToList();
                _ready.Clear();
                foreach (var pair in kept) _ready.Enqueue(pair);
            }
            subscription.Dispose();
        }

        private ServerSubscription GetSubscription(uint subscriptionId)
        {
            CheckOpen();
            lock (_publishLock)
            {
                if (!_subscriptions.TryGetValue(subscriptionId, out ServerSubscription subscription))
                    throw new ServiceResultException(StatusCodes.BadSubscriptionIdInvalid, "The subscription is not known to the server.");
                return subscription;
            }
        }

        public MonitoredItemCreateResultCollection CreateMonitoredItems(uint subscriptionId, TimestampsToReturn timestamps,
            MonitoredItemCreateRequestCollection itemsToCreate)
        {
            ServerSubscription subscription = GetSubscription(subscriptionId);
            if (itemsToCreate == null || itemsToCreate.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new MonitoredItemCreateResultCollection();
            foreach (MonitoredItemCreateRequest request in itemsToCreate) results.Add(subscription.CreateItem(request, timestamps));
            return results;
        }

        public MonitoredItemModifyResultCollection ModifyMonitoredItems(uint subscriptionId, TimestampsToReturn timestamps,
            MonitoredItemModifyRequestCollection itemsToModify)
        {
            ServerSubscription subscription = GetSubscription(subscriptionId);
            if (itemsToModify == null || itemsToModify.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new MonitoredItemModifyResultCollection();
            foreach (MonitoredItemModifyRequest request in itemsToModify) results.Add(subscription.ModifyItem(request, timestamps));
            return results;
        }

        public StatusCodeCollection DeleteMonitoredItems(uint subscriptionId, UInt32Collection monitoredItemIds)
        {
            ServerSubscription subscription = GetSubscription(subscriptionId);
            if (monitoredItemIds == null || monitoredItemIds.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new StatusCodeCollection();
            foreach (uint id in monitoredItemIds) results.Add(subscription.DeleteItem(id));
            return results;
        }

        internal void MessageReady(ServerSubscription subscription, NotificationMessage message)
        {
            lock (_publishLock)
            {
                if (_closed || !_subscriptions.ContainsKey(subscription.Id)) return;
                _ready.Enqueue(new KeyValuePair<ServerSubscription, NotificationMessage>(subscription, message));
                Monitor.PulseAll(_publishLock);
            }
        }

        /// <summary>Acknowledges, then waits up to the timeout for the next message of any subscription.</summary>
        public PublishResult Publish(SubscriptionAcknowledgementCollection acknowledgements, int millisecondsTimeout)
        {
            CheckOpen();
            var result = new PublishResult();
            foreach (SubscriptionAcknowledgement acknowledgement in acknowledgements ?? new SubscriptionAcknowledgementCollection())
            {
                ServerSubscription subscription;
                lock (_publishLock) _subscriptions.TryGetValue(acknowledgement.SubscriptionId, out subscription);
                result.AcknowledgeResults.Add(subscription == null ? StatusCodes.BadSubscriptionIdInvalid : subscription.Acknowledge(acknowledgement.SequenceNumber));
            }
            lock (_publishLock)
            {
                if (_subscriptions.Count == 0) throw new ServiceResultException(StatusCodes.BadNoSubscription);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(millisecondsTimeout);
                while (_ready.Count == 0 && !_closed)
                {
                    int wait = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (wait <= 0) return result;
                    Monitor.Wait(_publishLock, wait);
                }
                CheckOpen();
                var pair = _ready.Dequeue();
                result.SubscriptionId = pair.Key.Id;
                result.Message = pair.Value;
                result.AvailableSequenceNumbers = pair.Key.AvailableSequenceNumbers();
                return result;
            }
        }
    } // ServerSession

    internal sealed class ServerMonitoredItem
    {
        public uint Id { get; set; }
        public uint ClientHandle { get; set; }
        public NodeId NodeId { get; set; }
        public uint AttributeId { get; set; }
        public string IndexRange { get; set; }
        public MonitoringMode MonitoringMode { get; set; }
        public double SamplingInterval { get; set; }
        public uint QueueSize { get; set; }
        public bool DiscardOldest { get; set; }
        public DataChangeFilter Filter { get; set; }
        public TimestampsToReturn Timestamps { get; set; }
        public DateTime NextSample { get; set; }
        public DataValue LastReported { get; set; }
        public Queue<DataValue> Queue { get; } = new Queue<DataValue>();
    } // ServerMonitoredItem

    internal sealed class ServerSubscription : IDisposable
    {
        private readonly ServerSession _session;
        private readonly Dictionary<uint, ServerMonitoredItem> _items = new Dictionary<uint, ServerMonitoredItem>();
        private readonly SortedDictionary<uint, NotificationMessage> _unacknowledged = new SortedDictionary<uint, NotificationMessage>();
        private readonly double _publishingInterval;
        private readonly uint _keepAliveCount;
        private readonly bool _publishingEnabled;
        private Timer _timer;
        private uint _lastItemId;
        private uint _nextSequenceNumber = 1;
        private uint _emptyIntervals;
        private int _ticking;

        public ServerSubscription(ServerSession session, uint id, double publishingInterval, uint keepAliveCount, bool publishingEnabled)
        {
            _session = session; Id = id; _publishingInterval = publishingInterval; _keepAliveCount = keepAliveCount;
            _publishingEnabled = publishingEnabled;
        }

        public uint Id { get; private set; }

        public void Start()
        {
            _timer = new Timer(OnTick, null, (int)_publishingInterval, (int)_publishingInterval);
        }

        public void Dispose()
        {
            Timer timer = Interlocked.Exchange(ref _timer, null);
            if (timer != null) timer.Dispose();
        }

        private double ReviseSamplingInterval(double requested)
        {
            if (requested < 0 || double.IsNaN(requested)) return _publishingInterval;
            return Math.Max(50, requested);
        }

        public MonitoredItemCreateResult CreateItem(MonitoredItemCreateRequest request, TimestampsToReturn timestamps)
        {
            ReadValueId target = request.ItemToMonitor ?? new ReadValueId();
            DataValue probe = _session.ReadAttribute(target.NodeId, target.AttributeId, target.IndexRange, target.DataEncoding, DateTime.UtcNow);
            if (probe.StatusCode == StatusCodes.BadNodeIdUnknown || probe.StatusCode == StatusCodes.BadNodeIdInvalid
                || probe.StatusCode == StatusCodes.BadAttributeIdInvalid || probe.StatusCode == StatusCodes.BadIndexRangeInvalid
                || probe.StatusCode == StatusCodes.BadDataEncodingInvalid)
                return new MonitoredItemCreateResult(probe.StatusCode);
            MonitoringParameters parameters = request.RequestedParameters ?? new MonitoringParameters();
            object filter = ExtensionObject.ToEncodeable(parameters.Filter);
            if (filter != null && !(filter is DataChangeFilter)) return new MonitoredItemCreateResult(StatusCodes.BadMonitoredItemFilterUnsupported);
            var dataChangeFilter = filter as DataChangeFilter;
            if (dataChangeFilter != null && dataChangeFilter.DeadbandType > (uint)DeadbandType.Percent)
                return new MonitoredItemCreateResult(StatusCodes.BadDeadbandFilterInvalid);
            if (dataChangeFilter != null && dataChangeFilter.DeadbandType != 0 && target.AttributeId != Attributes.Value)
                return new MonitoredItemCreateResult(StatusCodes.BadFilterNotAllowed);
            var item = new ServerMonitoredItem
            {
                ClientHandle = parameters.ClientHandle,
                NodeId = target.NodeId,
                AttributeId = target.AttributeId,
                IndexRange = target.IndexRange,
                MonitoringMode = request.MonitoringMode,
                SamplingInterval = ReviseSamplingInterval(parameters.SamplingInterval),
                QueueSize = Math.Max(1u, Math.Min(parameters.QueueSize, 1000u)),
                DiscardOldest = parameters.DiscardOldest,
                Filter = dataChangeFilter,
                Timestamps = timestamps,
                NextSample = DateTime.UtcNow,
            };
            lock (_items)
            {
                item.Id = ++_lastItemId;
                _items.Add(item.Id, item);
            }
            return new MonitoredItemCreateResult(StatusCodes.Good)
            {
                MonitoredItemId = item.Id, RevisedSamplingInterval = item.SamplingInterval, RevisedQueueSize = item.QueueSize
            };
        }

        public MonitoredItemModifyResult ModifyItem(MonitoredItemModifyRequest request, TimestampsToReturn timestamps)
        {
            lock (_items)
            {
                if (!_items.TryGetValue(request.MonitoredItemId, out ServerMonitoredItem item))
                    return new MonitoredItemModifyResult(StatusCodes.BadMonitoredItemIdInvalid);
                MonitoringParameters parameters = request.RequestedParameters ?? new MonitoringParameters();
                object filter = ExtensionObject.ToEncodeable(parameters.Filter);
                if (filter != null && !(filter is DataChangeFilter)) return new MonitoredItemModifyResult(StatusCodes.BadMonitoredItemFilterUnsupported);
                item.ClientHandle = parameters.ClientHandle;
                item.SamplingInterval = ReviseSamplingInterval(parameters.SamplingInterval);
                item.QueueSize = Math.Max(1u, Math.Min(parameters.QueueSize, 1000u));
                item.DiscardOldest = parameters.DiscardOldest;
                item.Filter = filter as DataChangeFilter;
                item.Timestamps = timestamps;
                return new MonitoredItemModifyResult(StatusCodes.Good) { RevisedSamplingInterval = item.SamplingInterval, RevisedQueueSize = item.QueueSize };
            }
        }

        public StatusCode DeleteItem(uint id)
        {
            lock (_items) return _items.Remove(id) ? StatusCodes.Good : StatusCodes.BadMonitoredItemIdInvalid;
        }

        public StatusCode Acknowledge(uint sequenceNumber)
        {
            lock (_unacknowledged) return _unacknowledged.Remove(sequenceNumber) ? StatusCodes.Good : StatusCodes.BadSequenceNumberUnknown;
        }

        public UInt32Collection AvailableSequenceNumbers()
        {
            lock (_unacknowledged) return new UInt32Collection(_unacknowledged.Keys);
        }

        private static bool Changed(ServerMonitoredItem item, DataValue value)
        {
            DataValue last = item.LastReported;
            if (last == null) return true;
            if (last.StatusCode != value.StatusCode) return true;
            DataChangeTrigger trigger = item.Filter == null ? DataChangeTrigger.StatusValue : item.Filter.Trigger;
            if (trigger == DataChangeTrigger.Status) return false;
            if (trigger == DataChangeTrigger.StatusValueTimestamp && last.SourceTimestamp != value.SourceTimestamp) return true;
            object a = last.WrappedValue.Value, b = value.WrappedValue.Value;
            if (item.Filter != null && item.Filter.DeadbandType == (uint)DeadbandType.Absolute && IsNumber(a) && IsNumber(b))
                return Math.Abs(Convert.ToDouble(a) - Convert.ToDouble(b)) > item.Filter.DeadbandValue;
            if (item.Filter != null && item.Filter.DeadbandType == (uint)DeadbandType.Percent && IsNumber(a) && IsNumber(b))
                return Math.Abs(Convert.ToDouble(a) - Convert.ToDouble(b)) > item.Filter.DeadbandValue; // range of 0..100 assumed
            return !Variant.ValueEquals(a, b);
        }

        private static bool IsNumber(object value)
        {
            return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long
                || value is ulong || value is float || value is double;
        }

        private void OnTick(object state)
        {
            if (Interlocked.Exchange(ref _ticking, 1) == 1) return;
            try
            {
                DateTime now = DateTime.UtcNow;
                var notifications = new MonitoredItemNotificationCollection();
                lock (_items)
                {
                    foreach (ServerMonitoredItem item in _items.Values)
                    {
                        if (item.MonitoringMode == MonitoringMode.Disabled) continue;
                        if (now.AddMilliseconds(_publishingInterval / 2) >= item.NextSample)
                        {
                            item.NextSample = now.AddMilliseconds(item.SamplingInterval);
                            DataValue value = _session.ReadAttribute(item.NodeId, item.AttributeId, item.IndexRange, null, now);
                            if (Changed(item, value))
                            {
                                item.LastReported = value;
                                item.Queue.Enqueue(ServerSession.ApplyTimestamps(new DataValue(value), item.Timestamps, now));
                                while (item.Queue.Count > item.QueueSize)
                                {
                                    if (item.DiscardOldest) item.Queue.Dequeue();
                                    else
                                    {
                                        var kept = item.Queue.Take((int)item.QueueSize - 1).Concat(new[] { item.Queue.Last() }).ToList();
                                        item.Queue.Clear();
                                        foreach (DataValue v in kept) item.Queue.Enqueue(v);
                                    }
                                }
                            }
                        }
                        if (item.MonitoringMode != MonitoringMode.Reporting) continue;
                        while (item.Queue.Count > 0)
                            notifications.Add(new MonitoredItemNotification { ClientHandle = item.ClientHandle, Value = item.Queue.Dequeue() });
                    }
                }
                if (notifications.Count > 0 && _publishingEnabled)
                {
                    _emptyIntervals = 0;
                    var message = new NotificationMessage { SequenceNumber = _nextSequenceNumber++, PublishTime = now };
                    message.NotificationData.Add(new ExtensionObject(new DataChangeNotification { MonitoredItems = notifications }));
                    lock (_unacknowledged) _unacknowledged[message.SequenceNumber] = message;
                    _session.MessageReady(this, message);
                }
                else if (++_emptyIntervals >= _keepAliveCount)
                {
                    _emptyIntervals = 0;
                    _session.MessageReady(this, new NotificationMessage { SequenceNumber = _nextSequenceNumber, PublishTime = now });
                }
            }
            catch (ServiceResultException)
            {
                // The session was closed while sampling.
            }
            finally
            {
                Interlocked.Exchange(ref _ticking, 0);
            }
        }
    } // ServerSubscription
}
