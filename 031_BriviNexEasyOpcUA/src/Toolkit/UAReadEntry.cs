namespace BriviNex.EasyOpc.UA.Toolkit {
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAReadEntry {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAReadEntry([JetBrains.Annotations.NotNullAttribute] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [JetBrains.Annotations.NotNullAttribute] UAIndexRangeList indexRangeList) {
#if CONTRACTS_FULL
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull));
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>((object)attributeId != null, "attributeId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(indexRangeList != null, "indexRangeList");
#endif

            this.NodeDescriptor = nodeDescriptor;
            this.AttributeId = attributeId;
            this.IndexRangeList = indexRangeList;
        }


        [JetBrains.Annotations.NotNullAttribute]
        public UANodeDescriptor NodeDescriptor {
            get;
            private set;
        }


        public UAAttributeId AttributeId {
            get;
            private set;
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [JetBrains.Annotations.NotNullAttribute]
        public UAIndexRangeList IndexRangeList {
            get;
            private set;
        }
    }
}
