using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments for writing attribute data (value, status code and timestamps) into an attribute of
    /// a node in an OPC UA server.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteArguments : UAAttributeArguments
    {
        /// <summary>
        /// Creates arguments for writing into the Value attribute, the value converted to the type of the type code.
        /// </summary>
        public UAWriteArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAAttributeData attributeData, TypeCode valueTypeCode)
            : this(endpointDescriptor, nodeDescriptor, attributeData, new UAIndexRangeList(),
                UAWriteValueArguments.TypeFromTypeCode(valueTypeCode))
        {
        }

        /// <summary>
        /// Creates arguments for writing into the given index range of the Value attribute, the value converted to
        /// the given type.
        /// </summary>
        public UAWriteArguments([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAAttributeData attributeData, [NotNull] UAIndexRangeList indexRangeList, [CanBeNull] Type valueType)
            : base(endpointDescriptor, nodeDescriptor, UAAttributeId.Value, indexRangeList)
        {
            Contract.Requires<ArgumentNullException>(attributeData != null, "attributeData");

            AttributeData = attributeData;
            ValueType = valueType;
        }

        /// <summary>
        /// The attribute data to write.
        /// </summary>
        [NotNull]
        [Description("The attribute data (value, status code and timestamps) to be written.")]
        public UAAttributeData AttributeData { get; set; }

        /// <summary>
        /// The type the value is converted to before it is written; <c>null</c> (or <c>object</c>) writes it as it is.
        /// </summary>
        [CanBeNull]
        [Description("The type the value is converted to before it is written.")]
        public Type ValueType { get; set; }
    } // UAWriteArguments
}
