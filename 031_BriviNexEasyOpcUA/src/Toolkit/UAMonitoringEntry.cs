namespace BriviNex.EasyOpc.UA.Toolkit {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Security.SecuritySafeCritical]
    public class UAMonitoringEntry {
        private UAMonitoringParameters monitoringParameters;


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAMonitoringEntry([JetBrains.Annotations.NotNullAttribute] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [JetBrains.Annotations.NotNullAttribute] UAIndexRangeList indexRangeList, [JetBrains.Annotations.NotNullAttribute] UAMonitoringParameters monitoringParameters) {
#if CONTRACTS_FULL
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull));
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(indexRangeList != null, "indexRangeList");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(monitoringParameters != null, "monitoringParameters");
#endif

            this.NodeDescriptor = nodeDescriptor;
            this.AttributeId = attributeId;
            this.IndexRangeList = indexRangeList;
            this.MonitoringParameters = monitoringParameters;
        }


        // Monitors the Value attribute of the whole node.
        public UAMonitoringEntry([JetBrains.Annotations.NotNullAttribute] UANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNullAttribute] UAMonitoringParameters monitoringParameters)
            : this(nodeDescriptor, UAAttributeId.Value, new UAIndexRangeList(), monitoringParameters) {
        }


        [JetBrains.Annotations.NotNullAttribute]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        public UANodeDescriptor NodeDescriptor {
            get;
            private set;
        }


        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        [JetBrains.Annotations.NotNullAttribute]
        public UAMonitoringParameters MonitoringParameters {
            get {
                return this.monitoringParameters;
            }
            set {
                System.Diagnostics.Contracts.Contract.Requires(value != null);
                this.monitoringParameters = value;
            }
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void UpdateSdkMonitoredItem([JetBrains.Annotations.NotNullAttribute] Opc.Ua.Client.MonitoredItem sdkMonitoredItem) {
            sdkMonitoredItem.SamplingInterval = this.MonitoringParameters.SamplingInterval;
            sdkMonitoredItem.QueueSize = (uint)this.MonitoringParameters.QueueSize;
            sdkMonitoredItem.DiscardOldest = true;

            // Data change filter
            Opc.Ua.MonitoringFilter dataChangeFilter = null;
            UADataChangeFilter sourceDataChangeFilter = this.MonitoringParameters.DataChangeFilter;
            if (sourceDataChangeFilter != null) {
                dataChangeFilter = sourceDataChangeFilter.GetSdkDataChangeFilter();
            }

            sdkMonitoredItem.Filter = dataChangeFilter;
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void SetupSdkMonitoredItem([JetBrains.Annotations.NotNullAttribute] Opc.Ua.Client.MonitoredItem sdkMonitoredItem) {
            sdkMonitoredItem.AttributeId = (uint)this.AttributeId;
            sdkMonitoredItem.IndexRange = this.IndexRangeList.ToSdkIndexRangeString();
            sdkMonitoredItem.MonitoringMode = Opc.Ua.MonitoringMode.Reporting;

            this.UpdateSdkMonitoredItem(sdkMonitoredItem);
        }

        public UAAttributeId AttributeId {
            get;
            private set;
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [JetBrains.Annotations.NotNullAttribute]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        public UAIndexRangeList IndexRangeList {
            get;
            private set;
        }
    }
}
