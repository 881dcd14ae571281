using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;
namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Provides access to the basic OPC UA address space node information about modelled nodes.
    /// </summary>
    public interface IUAModelProvider
    {
        /// <summary>
        /// Tries to get data type ID of a node identified by descriptor.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// Endpoint where the operation should take place.
        /// </param>
        /// <param name="nodeDescriptor">
        /// Descriptor of node to get data type ID for.
        /// </param>
        /// <param name="dataTypeId">
        /// The data type ID if the operation succeeded, or <b>null</b> if not.
        /// </param>
        /// <param name="exception">
        /// The exception that occurred, or <b>null</b> if the operation
        /// succeeded.
        /// </param>
        /// <returns>
        /// <b>true</b> if the operation succeeded; <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool GetDataTypeId(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] out UANodeId dataTypeId,
            [CanBeNull] out Exception exception);

        /// <summary>
        /// Tries to get type definition ID of a node identified by descriptor.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// Endpoint where the operation should take place.
        /// </param>
        /// <param name="nodeDescriptor">
        /// Descriptor of node to get data type ID for.
        /// </param>
        /// <param name="typeDefinitionId">
        /// The type definition ID if the operation succeeded, or <b>null</b> if not.
        /// </param>
        /// <param name="exception">
        /// The exception that occurred, or <b>null</b> if the operation
        /// succeeded.
        /// </param>
        /// <returns>
        /// <b>true</b> if the operation succeeded; <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool GetTypeDefinitionId(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] out UANodeId typeDefinitionId,
            [CanBeNull] out Exception exception);

        /// <summary>
        /// Tries to get value rank of a node identified by descriptor.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// Endpoint where the operation should take place.
        /// </param>
        /// <param name="nodeDescriptor">
        /// Descriptor of node to get data type ID for.
        /// </param>
        /// <param name="valueRank">
        /// The value rank if the operation succeeded, or undefined if not.
        /// </param>
        /// <param name="exception">
        /// The exception that occurred, or <b>null</b> if the operation
        /// succeeded.
        /// </param>
        /// <returns>
        /// <b>true</b> if the operation succeeded; <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        bool GetValueRank(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            out int valueRank,
            [CanBeNull] out Exception exception);
    }
}
