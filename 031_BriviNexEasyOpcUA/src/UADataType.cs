using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.EasyOpc.UA.AddressSpace;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Some additional information about the <i>DataType</i> service attribute.
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    // ReSharper disable once InconsistentNaming
    [ComVisible(false)]
    public static class UADataType
    {
        /// <summary>
        /// The .NET types, keyed by the OPC UA data type identifiers.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        private static readonly Dictionary<UANodeId, Type> DataTypeDictionary;

        /// <summary>
        /// Initializes the <see cref="UADataType"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static UADataType()
        {
            DataTypeDictionary = new Dictionary<UANodeId, Type>();
            // The table is filled once in the static constructor and only read afterwards, which
            // is why concurrent lookups need no locking.
            DefineAllDataTypes();
        }

        /// <summary>
        /// Finds the <see cref="Type"/> instance corresponding to a specified OPC UA data type.
        /// </summary>
        /// <param name="dataTypeId">
        /// The OPC UA identifier for a data type.
        /// </param>
        /// <param name="dataType">
        /// Upon return, contains the .NET type corresponding to the specified OPC UA data type, or
        /// <c>null</c> if the data type is unknown.
        /// </param>
        /// <returns>
        /// <c>true</c> if the search has found the data type; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static bool FindDataType([NotNull] UANodeId dataTypeId, [CanBeNull] out Type dataType)
        {
            Contract.Requires<ArgumentNullException>(dataTypeId != null);

            // Identifiers that are not in the table return false with dataType set to null. Only
            // the built-in types listed in DefineAllDataTypes are found.
            return DataTypeDictionary.TryGetValue(dataTypeId, out dataType);
        }

        /// <summary>
        /// Gets the value type from <c>DataType</c> and <c>ValueRank</c> service attributes.
        /// </summary>
        /// <param name="dataType">
        /// The data type.
        /// </param>
        /// <param name="valueRank">
        /// The value rank.
        /// </param>
        /// <returns>
        /// Resulting value type.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Value of the <paramref name="dataType" /> parameter
        /// is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The value rank is not valid.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static Type GetValueType([NotNull] Type dataType, int valueRank)
        {
            Contract.Requires<ArgumentNullException>(dataType != null);
            Contract.Requires<ArgumentException>(UAUtilities.IsValidValueRank(valueRank), "The value rank is invalid.");

            Type resultType;
            // Scalar keeps the element type. One dimension gives a single-dimensional array (T[]),
            // and a rank of n > 1 gives a rectangular array, for example rank 2 with Int32 gives
            // int[,]. Ranks whose shape is not fixed map to object.
            switch (valueRank)
            {
                case UAValueRanks.ScalarOrOneDimension:
                    resultType = typeof(object);
                    break;
                case UAValueRanks.Any:
                    resultType = typeof(object);
                    break;
                case UAValueRanks.Scalar:
                    resultType = dataType;
                    break;
                case UAValueRanks.OneOrMoreDimensions:
                    resultType = typeof(object);
                    break;
                case UAValueRanks.OneDimension:
                    // MakeArrayType() gives a vector T[]. MakeArrayType(1) would give a different
                    // type, T[*], which is why this case is handled separately.
                    resultType = dataType.MakeArrayType();
                    break;
                default:
                    // Any valid rank not matched above is treated as the number of dimensions and
                    // passed to MakeArrayType(rank).
                    resultType = dataType.MakeArrayType(valueRank);
                    break;
            }
            return resultType;
        }

        /// <summary>
        /// Defines all data types in local data structures.
        /// </summary>
        private static void DefineAllDataTypes()
        {
            DefineDataType(UADataTypeIds.Boolean, typeof(bool));
            DefineDataType(UADataTypeIds.Byte, typeof(byte));
            // ByteString maps to byte[] as a scalar type, so a one-dimensional ByteString value
            // becomes byte[][].
            DefineDataType(UADataTypeIds.ByteString, typeof(byte[]));
            DefineDataType(UADataTypeIds.DateTime, typeof(DateTime));
            DefineDataType(UADataTypeIds.Double, typeof(double));
            DefineDataType(UADataTypeIds.Float, typeof(float));
            DefineDataType(UADataTypeIds.Guid, typeof(Guid));
            DefineDataType(UADataTypeIds.Int16, typeof(Int16));
            DefineDataType(UADataTypeIds.Int32, typeof(Int32));
            DefineDataType(UADataTypeIds.Int64, typeof(Int64));
            DefineDataType(UADataTypeIds.LocalizedText, typeof(UALocalizedText));
            DefineDataType(UADataTypeIds.NodeClass, typeof(UANodeClass));
            DefineDataType(UADataTypeIds.NodeId, typeof(UANodeId));
            DefineDataType(UADataTypeIds.QualifiedName, typeof(UAQualifiedName));
            DefineDataType(UADataTypeIds.SByte, typeof(SByte));
            DefineDataType(UADataTypeIds.StatusCode, typeof(UAStatusCode));
            DefineDataType(UADataTypeIds.String, typeof(string));
            DefineDataType(UADataTypeIds.UInt16, typeof(UInt16));
            DefineDataType(UADataTypeIds.UInt32, typeof(UInt32));
            DefineDataType(UADataTypeIds.UInt64, typeof(UInt64));
            DefineDataType(UADataTypeIds.XmlElement, typeof(XmlElement));
        }

        /// <summary>
        /// Defines the data type.
        /// </summary>
        /// <param name="dataTypeId">
        /// The OPC UA identifier of the data type.
        /// </param>
        /// <param name="dataType">
        /// The corresponding .NET type.
        /// </param>
        private static void DefineDataType([NotNull] UANodeId dataTypeId, [NotNull] Type dataType)
        {
            // AddNew rejects duplicates, so each identifier may be defined only once. Defining the
            // same identifier twice would make the static constructor fail.
            DataTypeDictionary.AddNew(dataTypeId, dataType);
        }
    }
}
