using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Class providing model data by querying OPC-UA servers.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAServerModelProvider : IUAModelProvider
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UAServerModelProvider()
        {
            // Each provider gets its own new client from DefaultClient, so two providers never
            // share a client.
            Client = DefaultClient;
        }

        /// <summary>
        /// Client object for querying OPC-UA servers.
        /// </summary>
        [System.ComponentModel.Description("The client object used to access the OPC-UA servers.")]
        [NotNull]
        public EasyUAClient Client { get; private set; }

        /// <summary>
        /// Determines the <see cref="UANodeId"/> [DataType] property of a node.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// OPC-UA endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// OPC-UA node descriptor.
        /// </param>
        /// <param name="dataTypeId">
        /// Returned <see cref="UANodeId"/>.
        /// </param>
        /// <param name="exception">
        /// Returns null when successful, or the <see cref="UAException"/> that has occurred.
        /// </param>
        public bool GetDataTypeId(
            UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out UANodeId dataTypeId, out Exception exception
            )
        {
            // UAException from the server is caught below; null descriptors are rejected here
            // before any server call.
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // Only UAException is caught; any other exception from the client propagates to the
            // caller.
            try
            {
                dataTypeId = Client.ReadDataType(endpointDescriptor, nodeDescriptor);
                exception = null;
                return true;
            }
            catch (UAException uaException)
            {
                // The method returns true on this path too, so callers must test the exception
                // output rather than the return value to detect failure.
                dataTypeId = null;
                exception = uaException;
                return true;
            }
        }

        /// <summary>
        /// Obtains a [TypeDefinition] of a node.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// OPC-UA endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// OPC-UA node descriptor.
        /// </param>
        /// <param name="typeDefinitionId">
        /// Returned <see cref="UANodeId"/>.
        /// </param>
        /// <param name="exception">
        /// Returns null when successful, or the <see cref="UAException"/> that has occurred.
        /// </param>
        public bool GetTypeDefinitionId(
            UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out UANodeId typeDefinitionId, out Exception exception
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            try
            {
                // Same pattern as GetDataTypeId: a UAException becomes the output exception and
                // the id is set to null.
                typeDefinitionId = Client.QueryTypeDefinition(endpointDescriptor, nodeDescriptor);
                exception = null;
                return true;
            }
            catch (UAException uaException)
            {
                typeDefinitionId = null;
                exception = uaException;
                // This is true even when the query failed; the exception output carries the
                // failure.
                return true;
            }
        }

        /// <summary>
        /// Determines the [ValueRank] property of a node.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// OPC-UA endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// OPC-UA node descriptor.
        /// </param>
        /// <param name="valueRank">
        /// Returned value rank.
        /// </param>
        /// <param name="exception">
        /// Returns null when successful, or the <see cref="UAException"/> that has occurred.
        /// </param>
        public bool GetValueRank(
                UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out int valueRank, out Exception exception
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            try
            {
                // The value rank is an int, so a failure cannot be shown by null; 0 is written on
                // that path together with the exception.
                valueRank = Client.ReadValueRank(endpointDescriptor, nodeDescriptor);
                exception = null;
                return true;
            }
            catch (UAException uaException)
            {
                // 0 here only marks the failure path alongside the exception; it is not a value
                // read from the server.
                valueRank = 0;
                exception = uaException;
                // As in the other getters, true is returned even on failure.
                return true;
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Client"/> property serialization
        /// should be performed.
        /// </summary>
        protected bool ShouldSerializeClient() { return Client != DefaultClient; }

        /// <summary>
        /// Default value for the <see cref="Client"/> property.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private static EasyUAClient DefaultClient
        {
            get
            {
                Contract.Ensures(Contract.Result<EasyUAClient>() != null);

                // Every read builds a new client, so ShouldSerializeClient compares Client with a
                // fresh instance that differs from it by reference.
                return new EasyUAClient();
            }
        }
    }
}
