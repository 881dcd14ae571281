using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    partial class UAAttributePoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePoint"/> class, with the default index range list.
        /// </summary>
        /// <param name="endpointDescriptor">Value to use.</param>
        /// <param name="nodeDescriptor">Value to use.</param>
        /// <param name="attributeId">Value to use.</param>
        public UAAttributePoint([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId)
            : this(endpointDescriptor, nodeDescriptor, attributeId, DefaultIndexRangeList)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePoint"/> class as a copy of another point (see
        /// <see cref="Clone"/>): the descriptors and the index range list are copied.
        /// </summary>
        /// <param name="attributePoint">The point to copy.</param>
        public UAAttributePoint([NotNull] UAAttributePoint attributePoint)
            : this(new UAEndpointDescriptor(attributePoint.EndpointDescriptor), new UANodeDescriptor(attributePoint.NodeDescriptor),
                attributePoint.AttributeId, attributePoint.IndexRangeList.Clone())
        {
            Contract.Requires<ArgumentNullException>(attributePoint != null, "attributePoint");
        }
    }
}
