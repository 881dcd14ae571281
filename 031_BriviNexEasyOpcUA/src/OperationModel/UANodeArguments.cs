using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments that specify a node in an OPC UA server: the endpoint and the node.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UANodeArguments : OperationArguments
    {
        /// <summary>
        /// Creates arguments with an empty endpoint and node descriptor.
        /// </summary>
        public UANodeArguments()
            : this(new UAEndpointDescriptor(), new UANodeDescriptor())
        {
        }

        /// <summary>
        /// Creates arguments for the given endpoint and node.
        /// </summary>
        public UANodeArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
            : this(null, endpointDescriptor, nodeDescriptor)
        {
        }

        /// <summary>
        /// Creates arguments for the given state, endpoint and node.
        /// </summary>
        public UANodeArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
            : base(state)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
        }

        /// <summary>
        /// Creates arguments from other operation arguments; what the source has of this class is copied,
        /// the rest takes the defaults.
        /// </summary>
        public UANodeArguments([NotNull] OperationArguments operationArguments)
            : base(operationArguments)
        {
            var nodeArguments = operationArguments as UANodeArguments;
            EndpointDescriptor = (nodeArguments == null) ? new UAEndpointDescriptor() : nodeArguments.EndpointDescriptor;
            NodeDescriptor = (nodeArguments == null) ? new UANodeDescriptor() : nodeArguments.NodeDescriptor;
        }

        /// <summary>
        /// The endpoint of the OPC UA server.
        /// </summary>
        [NotNull]
        [Description("Endpoint descriptor. Identifies the OPC-UA server.")]
        public UAEndpointDescriptor EndpointDescriptor { get; set; }

        /// <summary>
        /// The node in the address space of the server.
        /// </summary>
        [NotNull]
        [Description("Node descriptor. Identifies the node in OPC server's address space.")]
        public UANodeDescriptor NodeDescriptor { get; set; }
    } // UANodeArguments
}
