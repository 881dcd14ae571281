/*
 * Carries the Code Contracts declarations for IUAModelProvider; the attribute ties this abstract
 * class to the interface. All three lookups stay abstract and state no preconditions or
 * postconditions, so none are checked on the data type, type definition or value rank calls.
 */
namespace BriviNex.EasyOpc.UA.Modelling
{
    #region Using Directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using BriviNex.EasyOpc.UA.AddressSpace;

    #endregion

    [ContractClassFor(typeof(IUAModelProvider))]
    internal abstract class IUAModelProviderContract : IUAModelProvider
    {
        public abstract bool GetDataTypeId(UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out UANodeId dataTypeId, out Exception exception);

        public abstract bool GetTypeDefinitionId(UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out UANodeId typeDefinitionId, out Exception exception);

        public abstract bool GetValueRank(UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor, out int valueRank, out Exception exception);
    }
}
