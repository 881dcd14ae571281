/*
 * Maps OPC-UA built-in data type node IDs to the CLR types that represent their values, and
 * declares GetValueType, which turns a data type and a value rank into a value type. The static
 * constructor builds the mapping once, when the class is first used. It creates the dictionary and
 * then calls DefineAllDataTypes, which hands each pair to DefineDataType. UADataTypeId is an alias
 * of UANodeId, so the dictionary keys are node IDs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml;

using JetBrains.Annotations;

using UADataTypeId = BriviNex.EasyOpc.UA.AddressSpace.UANodeId;
using UANodeClass = BriviNex.EasyOpc.UA.AddressSpace.UANodeClass;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
#pragma warning disable 1591

    /// <summary>
    /// UA data type.
    /// </summary>
    [ComVisible(false)]
    public static class UADataType
    {
        /// <summary>
        /// Dictionary with data types.
        /// </summary>
        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        // ReSharper disable once RedundantNameQualifier
        private static readonly Dictionary<UADataTypeId, Type> DataTypeDictionary;

        /// <summary>
        /// Runs once per application domain. Creating the dictionary before DefineAllDataTypes runs
        /// means the field is non-null as soon as initialization completes, as the class invariant
        /// requires.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UADataType()
        {
            // ReSharper disable once RedundantNameQualifier
            DataTypeDictionary = new Dictionary<UADataTypeId, Type>();
            DefineAllDataTypes();
        }

        /// <summary>
        /// Gets value type that belongs to the specified data type and given value rank.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="valueRank">The value rank.</param>
        /// <returns>The CLS data type.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static Type GetValueType([NotNull] Type dataType, int valueRank)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(dataType, nameof(dataType));
            // The value rank must pass UAUtilities.IsValidValueRank, otherwise an
            // ArgumentException is raised; the result is promised non-null.
            Contract.Requires<ArgumentException>(UAUtilities.IsValidValueRank(valueRank), "The value rank is invalid.");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default;

            // This is a stub for contract validation
        }

        /// <summary>
        /// Pairs each of the 21 built-in type IDs with a CLR type. For example, ByteString maps to
        /// byte[], XmlElement to System.Xml.XmlElement, and NodeClass to the UANodeClass alias.
        /// </summary>
        private static void DefineAllDataTypes()
        {
            // http://www.opcfoundation.org/UA/schemas/Opc.Ua.Types.bsd
            DefineDataType(UADataTypeIds.Boolean, typeof(bool));
            DefineDataType(UADataTypeIds.Byte, typeof(byte));
            DefineDataType(UADataTypeIds.ByteString, typeof(byte[]));
            DefineDataType(UADataTypeIds.DateTime, typeof(DateTime));
            DefineDataType(UADataTypeIds.Double, typeof(double));
            DefineDataType(UADataTypeIds.Float, typeof(float));
            DefineDataType(UADataTypeIds.Guid, typeof(Guid));
            DefineDataType(UADataTypeIds.Int16, typeof(short));
            DefineDataType(UADataTypeIds.Int32, typeof(int));
            DefineDataType(UADataTypeIds.Int64, typeof(long));
            DefineDataType(UADataTypeIds.LocalizedText, typeof(UALocalizedText));
            DefineDataType(UADataTypeIds.NodeClass, typeof(UANodeClass));
            DefineDataType(UADataTypeIds.NodeId, typeof(UANodeId));
            DefineDataType(UADataTypeIds.QualifiedName, typeof(UAQualifiedName));
            DefineDataType(UADataTypeIds.SByte, typeof(sbyte));
            DefineDataType(UADataTypeIds.StatusCode, typeof(UAStatusCode));
            DefineDataType(UADataTypeIds.String, typeof(string));
            DefineDataType(UADataTypeIds.UInt16, typeof(ushort));
            DefineDataType(UADataTypeIds.UInt32, typeof(uint));
            DefineDataType(UADataTypeIds.UInt64, typeof(ulong));
            DefineDataType(UADataTypeIds.XmlElement, typeof(XmlElement));
        }

        /// <summary>
        /// Requires that both the node ID and the CLR type are non-null.
        /// </summary>
        private static void DefineDataType([NotNull] UADataTypeId dataTypeId, [NotNull] Type dataType)
        {
            ContractUtils.RequiresNotNull(dataTypeId, nameof(dataTypeId));
            ContractUtils.RequiresNotNull(dataType, nameof(dataType));
        }

#pragma warning restore 1591

        [UsedImplicitly]
        [ContractInvariantMethod]
        private static void ClassInvariant()
        {
            // Restates the guarantee set up by the static constructor: the dictionary field is not
            // null once the class is initialized.
            Contract.Invariant(DataTypeDictionary != null);
        }
    }
}
