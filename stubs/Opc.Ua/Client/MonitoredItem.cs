// Stand-in for the OPC UA .NET stack (Opc.Ua.Client.MonitoredItem, MonitoredItemStatus,
// MonitoredItemNotificationEventArgs): an item of a subscription, the state the server reported for it, and
// the Notification event raised for each of its data changes.
using System;
using System.Threading;

namespace Opc.Ua.Client
{
    public class MonitoredItemNotificationEventArgs : EventArgs
    {
        public MonitoredItemNotificationEventArgs(object notificationValue) { NotificationValue = notificationValue; }
        /// <summary>The MonitoredItemNotification of a data change.</summary>
        public object NotificationValue { get; private set; }
    } // MonitoredItemNotificationEventArgs

    public delegate void MonitoredItemNotificationEventHandler(MonitoredItem monitoredItem, MonitoredItemNotificationEventArgs e);

    public class MonitoredItemStatus
    {
        public bool Created { get { return Id != 0; } }
        public uint Id { get; private set; }
        public ServiceResult Error { get; private set; }
        public NodeId NodeId { get; private set; }
        public uint AttributeId { get; private set; }
        public double SamplingInterval { get; private set; }
        public uint QueueSize { get; private set; }
        public MonitoringFilter Filter { get; private set; }

        // Called through reflection by the EasyOpcUA engine (MonitoredItemStatusExtension).
        internal void SetCreateResult(MonitoredItemCreateRequest request, MonitoredItemCreateResult result, ServiceResult error)
        {
            Error = error;
            if (ServiceResult.IsGood(error) && result != null && StatusCode.IsGood(result.StatusCode))
            {
                Id = result.MonitoredItemId;
                SamplingInterval = result.RevisedSamplingInterval;
                QueueSize = result.RevisedQueueSize;
            }
            if (request != null)
            {
                NodeId = request.ItemToMonitor.NodeId;
                AttributeId = request.ItemToMonitor.AttributeId;
                Filter = ExtensionObject.ToEncodeable(request.RequestedParameters.Filter) as MonitoringFilter;
            }
        }

        internal void SetModifyResult(MonitoredItemModifyRequest request, MonitoredItemModifyResult result, ServiceResult error)
        {
            Error = error;
            if (ServiceResult.IsGood(error) && result != null && StatusCode.IsGood(result.StatusCode))
            {
                SamplingInterval = result.RevisedSamplingInterval;
                QueueSize = result.RevisedQueueSize;
                if (request != null) Filter = ExtensionObject.ToEncodeable(request.RequestedParameters.Filter) as MonitoringFilter;
            }
        }

        internal void SetDeleteResult(ServiceResult error)
        {
            Error = error;
            Id = 0;
        }
    } // MonitoredItemStatus

    public class MonitoredItem
    {
        private static long _lastClientHandle;

        // Name read and written through reflection by the EasyOpcUA engine (MonitoredItemShim, MonitoredItemExtension).
        private bool m_attributesModified;

        private NodeId _startNodeId;
        private uint _attributeId;
        private string _indexRange;
        private MonitoringMode _monitoringMode;
        private int _samplingInterval;
        private uint _queueSize;
        private bool _discardOldest;
        private MonitoringFilter _filter;

        public MonitoredItem()
        {
            ClientHandle = (uint)Interlocked.Increment(ref _lastClientHandle);
            Status = new MonitoredItemStatus();
            _attributeId = Attributes.Value;
            _monitoringMode = MonitoringMode.Reporting;
            _samplingInterval = -1;
            _queueSize = 1;
            _discardOldest = true;
            m_attributesModified = true;
        }

        public MonitoredItem(MonitoredItem template) : this(template, false) { }

        public MonitoredItem(MonitoredItem template, bool copyEventHandlers) : this()
        {
            if (template == null) return;
            DisplayName = template.DisplayName;
            _startNodeId = template._startNodeId;
            RelativePath = template.RelativePath;
            _attributeId = template._attributeId;
            _indexRange = template._indexRange;
            Encoding = template.Encoding;
            _monitoringMode = template._monitoringMode;
            _samplingInterval = template._samplingInterval;
            _queueSize = template._queueSize;
            _discardOldest = template._discardOldest;
            _filter = template._filter;
            Handle = template.Handle;
            if (copyEventHandlers) Notification = template.Notification;
        }

        public event MonitoredItemNotificationEventHandler Notification;

        public string DisplayName { get; set; }
        public string RelativePath { get; set; }
        public QualifiedName Encoding { get; set; }
        public object Handle { get; set; }
        public uint ClientHandle { get; private set; }
        public NodeId ResolvedNodeId { get; internal set; }
        public MonitoredItemStatus Status { get; private set; }
        public Subscription Subscription { get; internal set; }
        public bool Created { get { return Status.Created; } }
        public bool AttributesModified { get { return m_attributesModified; } }

        public NodeId StartNodeId { get { return _startNodeId; } set { _startNodeId = value; ResolvedNodeId = null; m_attributesModified = true; } }
        public uint AttributeId { get { return _attributeId; } set { _attributeId = value; m_attributesModified = true; } }
        public string IndexRange { get { return _indexRange; } set { _indexRange = value; m_attributesModified = true; } }
        public MonitoringMode MonitoringMode { get { return _monitoringMode; } set { _monitoringMode = value; m_attributesModified = true; } }
        public int SamplingInterval { get { return _samplingInterval; } set { _samplingInterval = value; m_attributesModified = true; } }
        public uint QueueSize { get { return _queueSize; } set { _queueSize = value; m_attributesModified = true; } }
        public bool DiscardOldest { get { return _discardOldest; } set { _discardOldest = value; m_attributesModified = true; } }
        public MonitoringFilter Filter { get { return _filter; } set { _filter = value; m_attributesModified = true; } }

        public virtual void SetCreateResult(MonitoredItemCreateRequest request, MonitoredItemCreateResult result, int index,
            DiagnosticInfoCollection diagnosticInfos, ResponseHeader responseHeader)
        {
            ServiceResult error = StatusCode.IsBad(result.StatusCode)
                ? ClientBase.GetResult(result.StatusCode, index, diagnosticInfos, responseHeader) : null;
            Status.SetCreateResult(request, result, error);
            m_attributesModified = false;
        }

        public virtual void SetModifyResult(MonitoredItemModifyRequest request, MonitoredItemModifyResult result, int index,
            DiagnosticInfoCollection diagnosticInfos, ResponseHeader responseHeader)
        {
            ServiceResult error = StatusCode.IsBad(result.StatusCode)
                ? ClientBase.GetResult(result.StatusCode, index, diagnosticInfos, responseHeader) : null;
            Status.SetModifyResult(request, result, error);
            m_attributesModified = false;
        }

        public virtual void SetDeleteResult(uint id, StatusCode result, int index, DiagnosticInfoCollection diagnosticInfos, ResponseHeader responseHeader)
        {
            ServiceResult error = StatusCode.IsBad(result) ? ClientBase.GetResult(result, index, diagnosticInfos, responseHeader) : null;
            Status.SetDeleteResult(error);
            m_attributesModified = true;
        }

        /// <summary>The last value received (null before the first).</summary>
        public MonitoredItemNotification LastValue { get; private set; }

        internal void RaiseNotification(MonitoredItemNotification notification)
        {
            LastValue = notification;
            Notification?.Invoke(this, new MonitoredItemNotificationEventArgs(notification));
        }

        public override string ToString() { return DisplayName ?? Convert.ToString(StartNodeId); }
    } // MonitoredItem
}
