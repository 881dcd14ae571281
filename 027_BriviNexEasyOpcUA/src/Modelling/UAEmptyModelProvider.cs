/*
 * Implements IUAModelProvider as a provider that knows nothing. Each lookup returns false with a
 * null or zero result and a null exception, so callers can tell that there is no information, not
 * that a lookup failed.
 */
namespace BriviNex.EasyOpc.UA.Modelling
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using BriviNex.EasyOpc.UA.AddressSpace;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Testing;

    #endregion

    // ReSharper disable once RedundantNameQualifier
    /// <summary>
    /// Represents the empty model provider that does not provide any information.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    // Using .NET ExpandableObjectConverter gives nicer collapsed UI than .NET TypeConverter does.
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAEmptyModelProvider : IUAModelProvider
    {
        #region Implementation of the IUAModelProvider interface

        public bool GetDataTypeId(UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor,
            out UANodeId dataTypeId, out Exception exception)
        {
            // A false return with a null exception means the data type is unknown; it does not
            // mean the lookup failed.
            dataTypeId = null;
            exception = null;
            return false;
        }

        public bool GetTypeDefinitionId(UAEndpointDescriptor endpointDescriptor,
            UANodeDescriptor nodeDescriptor, out UANodeId typeDefinitionId, out Exception exception)
        {
            typeDefinitionId = null;
            exception = null;
            return false;
        }

        public bool GetValueRank(UAEndpointDescriptor endpointDescriptor, UANodeDescriptor nodeDescriptor,
            out int valueRank, out Exception exception)
        {
            // Zero only fills the out parameter; the false return tells callers not to use it.
            valueRank = 0;
            exception = null;
            return false;
        }

        #endregion
    }
}
