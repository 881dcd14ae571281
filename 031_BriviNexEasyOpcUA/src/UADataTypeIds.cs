using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Defines node IDs for standard data types ("DataTypeIds").
    /// </summary>
    public static partial class UADataTypeIds
    {
        /// <summary>
        /// The identifier of the <c>Boolean</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Boolean
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Boolean); }
        }

        /// <summary>
        /// The identifier of the <c>Byte</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Byte
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Byte); }
        }

        /// <summary>
        /// The identifier of the <c>ByteString</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId ByteString
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.ByteString); }
        }

        /// <summary>
        /// The identifier of the <c>DateTime</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId DateTime
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.DateTime); }
        }

        /// <summary>
        /// The identifier of the <c>Double</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Double
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Double); }
        }

        /// <summary>
        /// The identifier of the <c>Float</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Float
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Float); }
        }

        /// <summary>
        /// The identifier of the <c>Guid</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Guid
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Guid); }
        }

        /// <summary>
        /// The identifier of the <c>Int16</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Int16
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Int16); }
        }

        /// <summary>
        /// The identifier of the <c>Int32</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Int32
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Int32); }
        }

        /// <summary>
        /// The identifier of the <c>Int64</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId Int64
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.Int64); }
        }

        /// <summary>
        /// The identifier of the <c>LocalizedText</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId LocalizedText
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.LocalizedText); }
        }

        /// <summary>
        /// The identifier of the <c>NodeClass</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId NodeClass
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.NodeClass); }
        }

        /// <summary>
        /// The identifier of the <c>NodeId</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId NodeId
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.NodeId); }
        }

        /// <summary>
        /// The identifier of the <c>QualifiedName</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId QualifiedName
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.QualifiedName); }
        }

        /// <summary>
        /// The identifier of the <c>SByte</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId SByte
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.SByte); }
        }

        /// <summary>
        /// The identifier of the <c>StatusCode</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId StatusCode
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.StatusCode); }
        }

        /// <summary>
        /// The identifier of the <c>String</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId String
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.String); }
        }

        /// <summary>
        /// The identifier of the <c>UInt16</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId UInt16
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.UInt16); }
        }

        /// <summary>
        /// The identifier of the <c>UInt32</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId UInt32
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.UInt32); }
        }

        /// <summary>
        /// The identifier of the <c>UInt64</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId UInt64
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.UInt64); }
        }

        /// <summary>
        /// The identifier of the <c>XmlElement</c> data type.
        /// </summary>
        [NotNull]
        public static UANodeId XmlElement
        {
            get { return new UANodeId(Opc.Ua.DataTypeIds.XmlElement); }
        }
    } // UADataTypeIds
}
