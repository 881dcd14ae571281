using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Event arguments for events occurring after an OPC-UA model could not be accessed. Typically used for logging purposes.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [CLSCompliant(true)]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAModelAccessFailureEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="exception">An exception that has caused the failure.</param>
        /// <param name="endpointDescriptor">An OPC-UA server (endpoint) involved in the operation.</param>
        /// <param name="nodeDescriptor">An OPC-UA node involved in the operation.</param>
        /// <param name="attributeId">An attribute of the node involved in the operation.</param>
        public UAModelAccessFailureEventArgs([NotNull] Exception exception, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId)
        {
            // All three references are checked before any property is set, so a failed check
            // leaves no partially built instance and the invariants below hold from construction
            // on.
            ContractUtils.RequiresNotNull(exception, nameof(exception));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            Exception = exception;
            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            // AttributeId is a value type and is not checked; any value passed in is stored as
            // given.
            AttributeId = attributeId;
        }

        /// <summary>
        /// The exception that has caused the update failure.
        /// </summary>
        /// <seealso cref="Exception"/>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The exception that has caused the update failure.")]
        [NotNull]
        public Exception Exception { get; private set; }

        /// <summary>
        /// The OPC-UA server (endpoint) involved in the operation.
        /// </summary>
        /// <seealso cref="UAEndpointDescriptor"/>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The OPC-UA server (endpoint) involved in the operation.")]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// The descriptor of the OPC-UA node involved in the operation.
        /// </summary>
        /// <seealso cref="UANodeDescriptor"/>
        [Description("The descriptor of the OPC-UA node involved in the operation.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Attribute Id. Identifies an attribute of a node.
        /// </summary>
        /// <seealso cref="UAAttributeId"/>
        [Description("Attribute Id. Identifies an attribute of a node.")]
        [DefaultValue(UAAttributeId.Value)]
        public UAAttributeId AttributeId { get; private set; }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // Holds because the only setters are private and the constructor rejects null for each
            // of these three properties.
            Contract.Invariant(EndpointDescriptor != null);
            Contract.Invariant(Exception != null);
            Contract.Invariant(NodeDescriptor != null);
        }
    }
}
