using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments for writing a value into an attribute of a node in an OPC UA server.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteValueArguments : UAAttributeArguments
    {
        /// <summary>
        /// Creates arguments for writing the value into the Value attribute, converted to the type of the type code.
        /// </summary>
        public UAWriteValueArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] object value, TypeCode valueTypeCode)
            : this(endpointDescriptor, nodeDescriptor, value, new UAIndexRangeList(), TypeFromTypeCode(valueTypeCode))
        {
        }

        /// <summary>
        /// Creates arguments for writing the value into the Value attribute, converted to the given type.
        /// </summary>
        public UAWriteValueArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] object value, [CanBeNull] Type valueType)
            : this(endpointDescriptor, nodeDescriptor, value, new UAIndexRangeList(), valueType)
        {
        }

        /// <summary>
        /// Creates arguments for writing the value into the given index range of the Value attribute, converted to
        /// the given type.
        /// </summary>
        public UAWriteValueArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] object value, [NotNull] UAIndexRangeList indexRangeList, [CanBeNull] Type valueType)
            : base(endpointDescriptor, nodeDescriptor, UAAttributeId.Value, indexRangeList)
        {
            Value = value;
            ValueType = valueType;
        }

        /// <summary>
        /// The value to write.
        /// </summary>
        [CanBeNull]
        [Description("The value to be written.")]
        public object Value { get; set; }

        /// <summary>
        /// The type the value is converted to before it is written; <c>null</c> (or <c>object</c>) writes it as it is.
        /// </summary>
        [CanBeNull]
        [Description("The type the value is converted to before it is written.")]
        public Type ValueType { get; set; }

        /// <summary>
        /// The type of a type code; <c>null</c> for <see cref="TypeCode.Empty"/> and <see cref="TypeCode.Object"/>,
        /// which ask for no conversion.
        /// </summary>
        [CanBeNull]
        internal static Type TypeFromTypeCode(TypeCode typeCode)
        {
            if ((typeCode == TypeCode.Empty) || (typeCode == TypeCode.Object))
                return null;
            // Every other TypeCode member is named after its System type (Int32 -> System.Int32 ...).
            return Type.GetType("System." + typeCode, true);
        }
    } // UAWriteValueArguments
}
