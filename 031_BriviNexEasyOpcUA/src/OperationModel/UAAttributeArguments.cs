using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments that specify an attribute of a node in an OPC UA server.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAAttributeArguments : UANodeArguments
    {
        /// <summary>
        /// Creates arguments with empty descriptors, for the Value attribute.
        /// </summary>
        public UAAttributeArguments()
            : this(new UAEndpointDescriptor(), new UANodeDescriptor())
        {
        }

        /// <summary>
        /// Creates arguments for the Value attribute of the given node, whole (no index range).
        /// </summary>
        public UAAttributeArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
            : this(endpointDescriptor, nodeDescriptor, UAAttributeId.Value)
        {
        }

        /// <summary>
        /// Creates arguments for the given attribute of the given node, whole (no index range).
        /// </summary>
        public UAAttributeArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            UAAttributeId attributeId)
            : this(endpointDescriptor, nodeDescriptor, attributeId, new UAIndexRangeList())
        {
        }

        /// <summary>
        /// Creates arguments for the given attribute and index range of the given node.
        /// </summary>
        public UAAttributeArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList)
            : base(endpointDescriptor, nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(indexRangeList != null, "indexRangeList");

            AttributeId = attributeId;
            IndexRangeList = indexRangeList;
        }

        /// <summary>
        /// Creates arguments from other operation arguments; what the source has of this class is copied,
        /// the rest takes the defaults.
        /// </summary>
        public UAAttributeArguments([NotNull] OperationArguments operationArguments)
            : base(operationArguments)
        {
            var attributeArguments = operationArguments as UAAttributeArguments;
            AttributeId = (attributeArguments == null) ? UAAttributeId.Value : attributeArguments.AttributeId;
            IndexRangeList = (attributeArguments == null) ? new UAIndexRangeList() : attributeArguments.IndexRangeList;
        }

        /// <summary>
        /// The attribute of the node.
        /// </summary>
        [DefaultValue(UAAttributeId.Value)]
        [Description("Attribute ID. Identifies the attribute of the node.")]
        public UAAttributeId AttributeId { get; set; }

        /// <summary>
        /// The index range of an array value; an empty list stands for the whole value.
        /// </summary>
        [NotNull]
        [Description("List of index ranges. Selects the part of an array value; empty for the whole value.")]
        public UAIndexRangeList IndexRangeList { get; set; }
    } // UAAttributeArguments
}
