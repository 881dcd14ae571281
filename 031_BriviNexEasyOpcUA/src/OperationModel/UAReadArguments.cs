using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments for reading an attribute of a node in an OPC UA server.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAReadArguments : UAAttributeArguments
    {
        /// <summary>
        /// Creates arguments for reading the Value attribute of the given node, with the default read parameters.
        /// </summary>
        public UAReadArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
            : this(endpointDescriptor, nodeDescriptor, UAAttributeId.Value)
        {
        }

        /// <summary>
        /// Creates arguments for reading the given attribute of the given node, with the default read parameters.
        /// </summary>
        public UAReadArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            UAAttributeId attributeId)
            : this(endpointDescriptor, nodeDescriptor, attributeId, new UAIndexRangeList(), new UAReadParameters())
        {
        }

        /// <summary>
        /// Creates arguments for reading the given attribute and index range of the given node.
        /// </summary>
        public UAReadArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList, [NotNull] UAReadParameters readParameters)
            : base(endpointDescriptor, nodeDescriptor, attributeId, indexRangeList)
        {
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            ReadParameters = readParameters;
        }

        /// <summary>
        /// Creates arguments for reading the attribute that the attribute arguments specify.
        /// </summary>
        public UAReadArguments([NotNull] UAAttributeArguments attributeArguments, [NotNull] UAReadParameters readParameters)
            : base(attributeArguments)
        {
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            ReadParameters = readParameters;
        }

        /// <summary>
        /// The parameters of the read (maximum age).
        /// </summary>
        [NotNull]
        [Description("Read parameters.")]
        public UAReadParameters ReadParameters { get; set; }
    } // UAReadArguments
}
