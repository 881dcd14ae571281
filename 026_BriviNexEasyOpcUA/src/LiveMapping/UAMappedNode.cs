using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// Object expressing a UA-mapped node object.
    /// </summary>
    /// <seealso cref="UAMapping"/>
    [UAType]
    public class UAMappedNode : MappedObject
    {
        /// <summary>
        /// An enumeration of OPC-UA data mappings defined directly on the target object.
        /// </summary>
        [Description("An enumeration of OPC-UA data mappings defined directly on the target object.")]
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [DefaultValue(null)]
        public IEnumerable<UAMapping> DataMappings {
            // Yields null rather than an empty sequence when Mappings is null, so callers must
            // test for null before enumerating.
            get {
                // Only mappings that are UAClientDataMapping instances are kept. The query is
                // deferred, so each enumeration re-reads Mappings and reflects mappings added or
                // removed since the property was read.
                return (Mappings != null) ? (Mappings.Where(mapping => mapping is UAClientDataMapping).Cast<UAMapping>()) : null;
            }
        }

        /// <summary>
        /// The OPC-UA server involved in the operation.
        /// </summary>
        [MetaMember("EndpointDescriptor")]
        [CanBeNull]
        [Description("The OPC-UA server involved in the operation.")]
        [DefaultValue(null)]
        public UAEndpointDescriptor EndpointDescriptor { get; set; }
        /// <summary>
        /// An object containing monitoring parameters, such as the sampling interval, and optional data change filter.
        /// </summary>
        [MetaMember("MonitoringParameters")]
        [CanBeNull]
        [Description("An object containing monitoring parameters, such as the sampling interval, and optional data change filter.")]
        [DefaultValue(null)]
        public UAMonitoringParameters MonitoringParameters { get; set; }
        /// <summary>
        /// The descriptor of the OPC-UA node involved in the operation.
        /// </summary>
        [MetaMember("NodeDescriptor")]
        [CanBeNull]
        [Description("The descriptor of the OPC-UA node involved in the operation.")]
        [DefaultValue(null)]
        public UANodeDescriptor NodeDescriptor { get; set; }
        /// <summary>
        /// The read parameters (such as the maximum age of the value).
        /// </summary>
        [MetaMember("ReadParameters")]
        [CanBeNull]
        [Description("The read parameters (such as the maximum age of the value).")]
        [DefaultValue(null)]
        public UAReadParameters ReadParameters { get; set; }
        /// <summary>
        /// An object containing subscription parameters, such as the publishing interval.
        /// </summary>
        [MetaMember("SubscriptionParameters")]
        [CanBeNull]
        [Description("An object containing subscription parameters, such as the publishing interval.")]
        [DefaultValue(null)]
        public UASubscriptionParameters SubscriptionParameters { get; set; }
    }
}
