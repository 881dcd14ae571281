using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// Contains context for OPC UA client operations.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAClientOperationContext : AbstractOperationContext
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="UAClientOperationContext"/> class.
        /// </summary>
        public UAClientOperationContext([NotNull] UAClientMapper clientMapper)
        {
            // The mapper is fixed for the lifetime of the context; the setter is private.
            Contract.Requires<System.ArgumentNullException>(clientMapper != null, "clientMapper");
            ClientMapper = clientMapper;

            // One dictionary per operation keeps mappings for read, subscribe, unsubscribe and
            // write apart, so one mapping may be registered for several operations.
            ReadDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
            SubscribeDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
            UnsubscribeDataDictionary =
                new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
            WriteDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
        }

        /// <summary>
        /// Gets the <see cref="UAClientMapper" /> instance.
        /// </summary>
        [NotNull]
        public UAClientMapper ClientMapper { get; private set; }

        /// <summary>
        /// Dictionary of mapping sources to OPC UA client mappings processed during read data
        /// operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> ReadDataDictionary
        {
            get; private set;
        }

        /// <summary>
        /// Dictionary of mapping sources to OPC UA client mappings processed during subscribe data
        /// operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>
            SubscribeDataDictionary { get; private set; }

        /// <summary>
        /// Dictionary of mapping sources to OPC UA client mappings processed during unsubscribe
        /// data operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>
            UnsubscribeDataDictionary { get; private set; }

        /// <summary>
        /// Dictionary of mapping sources to OPC UA client mappings processed during write data
        /// operations.
        /// </summary>
        [NotNull]
        public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>
            WriteDataDictionary { get; private set; }

        /// <summary>
        /// Registers the data mapping for reading data from OPC UA server.
        /// </summary>
        /// <param name="clientDataMapping">The client data mapping.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterReadData([NotNull] UAClientDataMapping clientDataMapping)
        {
            Contract.Requires<System.ArgumentNullException>(clientDataMapping != null, "clientDataMapping");

            // A mapping with no source is accepted unchecked; only a source lacking read
            // parameters is rejected, before anything is registered.
            if (clientDataMapping.MappingSource != null && clientDataMapping.MappingSource.ReadParameters == null)
            {
                throw new ExecutionException(Resource1.UAMapper_DataMissingReadParameters);
            }

            RegisterOperation(clientDataMapping, ReadDataDictionary);
        }

        /// <summary>
        /// Registers the data mapping for subscribing to data from OPC UA server.
        /// </summary>
        /// <param name="clientDataMapping">The client data mapping.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterSubscribeData([NotNull] UAClientDataMapping clientDataMapping)
        {
            Contract.Requires<System.ArgumentNullException>(clientDataMapping != null, "clientDataMapping");

            // Both parameter sets are required for subscribing; the monitoring check runs first,
            // so a source missing both reports the monitoring error.
            if (clientDataMapping.MappingSource != null && clientDataMapping.MappingSource.MonitoringParameters == null)
            {
                throw new ExecutionException(Resource1.UAMapper_DataMissingMonitoringParameters);
            }

            if (clientDataMapping.MappingSource != null && clientDataMapping.MappingSource.SubscriptionParameters == null)
            {
                throw new ExecutionException(Resource1.UAMapper_DataMissingSubscriptionParameters);
            }

            RegisterOperation(clientDataMapping, SubscribeDataDictionary);
        }

        /// <summary>
        /// Registers the data mapping for unsubscribing from data from OPC UA server.
        /// </summary>
        /// <param name="clientDataMapping">The client data mapping.</param>
        public void RegisterUnsubscribeData([NotNull] UAClientDataMapping clientDataMapping)
        {
            // Unsubscribing needs no parameter checks, so any mapping may be registered here.
            Contract.Requires<System.ArgumentNullException>(clientDataMapping != null, "clientDataMapping");

            RegisterOperation(clientDataMapping, UnsubscribeDataDictionary);
        }

        /// <summary>
        /// Registers the data mapping for writing data to OPC UA server.
        /// </summary>
        /// <param name="clientDataMapping">The client data mapping.</param>
        public void RegisterWriteData([NotNull] UAClientDataMapping clientDataMapping)
        {
            // Unlike read and subscribe, writing checks no source parameters before registering.
            Contract.Requires<System.ArgumentNullException>(clientDataMapping != null, "clientDataMapping");

            RegisterOperation(clientDataMapping, WriteDataDictionary);
        }
    }
}
