using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Provides data about a failed access to a model node.
    /// </summary>
    [CLSCompliant(true)]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAModelAccessFailureEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="exception">
        /// Exception that has caused the operation to be aborted.
        /// </param>
        /// <param name="endpointDescriptor">
        /// OPC-UA endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// OPC-UA node descriptor.</param>
        /// <param name="attributeId">
        /// OPC-UA attribute identifier.</param>
        public UAModelAccessFailureEventArgs(
            [NotNull] Exception exception,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            UAAttributeId attributeId
        )
        {
            // All three references are required so handlers can read them without null checks; the
            // attribute id is a value type and needs no check.
            Contract.Requires<ArgumentNullException>(exception != null, "exception");
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // Every property has a private setter, so the values set here stay fixed for the life
            // of the event data.
            Exception = exception;
            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            // The property declares a default of UAAttributeId.Value for designers, but the
            // constructor always stores whatever the caller passes.
            AttributeId = attributeId;
        }

        /// <summary>
        /// OPC-UA endpoint descriptor.
        /// </summary>
        [System.ComponentModel.Description("The OPC-UA server (endpoint) involved in the operation.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// Exception that has caused the operation to be aborted.
        /// </summary>
        [System.ComponentModel.Description("The exception that has caused the update failure.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [NotNull]
        public Exception Exception { get; private set; }

        /// <summary>
        /// OPC-UA node descriptors.</summary>
        [System.ComponentModel.Description("The descriptor of the OPC-UA node involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// OPC-UA attribute identifier.
        /// </summary>
        [System.ComponentModel.Description("Attribute Id. Identifies an attribute of a node.")]
        [DefaultValue(UAAttributeId.Value)]
        public UAAttributeId AttributeId { get; private set; }
    }
}
