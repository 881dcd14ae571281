using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using Opc.Ua;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Class that encapsulates data used in OPC UA <b>Write</b> services.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAWriteEntry
    {
        /// <summary>
        /// All three reference arguments are required. attributeId is a value type and is not
        /// range-checked here.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAWriteEntry([NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList, [NotNull] UAAttributeData attributeData)
        {
            // The null check runs first, so the IsNull test on the next line never dereferences a
            // null reference.
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Passing the null check is not enough. A descriptor object whose IsNull is true is
            // also rejected, with ArgumentException.
            Contract.Requires<ArgumentException>(nodeDescriptor == null || !nodeDescriptor.IsNull);
            ContractUtils.RequiresNotNull(indexRangeList, "indexRangeList");
            ContractUtils.RequiresNotNull(attributeData, "attributeData");

            // The references are stored as given, not copied. Later changes made through the
            // caller's objects are therefore visible in this entry.
            NodeDescriptor = nodeDescriptor;
            AttributeId = attributeId;
            IndexRangeList = indexRangeList;
            AttributeData = attributeData;
        }


        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The setters are private and only the constructor assigns them, so these invariants
            // hold for the object's whole lifetime.
            Contract.Invariant(this.NodeDescriptor != null);
            // This must be checked after the plain null test on the line above.
            Contract.Invariant(this.NodeDescriptor != null & !this.NodeDescriptor.IsNull);
            Contract.Invariant(this.IndexRangeList != null);
            Contract.Invariant(this.AttributeData != null);
        }


        /// <summary>
        /// Node descriptor to be written.
        /// </summary>
        [NotNull]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// ID of the chosen attribute.
        /// </summary>
        public UAAttributeId AttributeId { get; private set; }

        /// <summary>
        /// Index range list specifying which item within an array (attribute value) should be write.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [NotNull]
        public UAIndexRangeList IndexRangeList { get; private set; }

        /// <summary>
        /// Encapsulates the actual data to be written - both value and status.
        /// </summary>
        [NotNull]
        public UAAttributeData AttributeData { get; private set; }
    }
}
