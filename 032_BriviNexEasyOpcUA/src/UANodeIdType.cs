using System;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies the type of an OPC UA NodeId&apos;s value.
    /// </summary>
    /// <seealso href="http://www.opcfoundation.org/UA/schemas/Opc.Ua.Types.xsd"/>
    public enum UANodeIdType
    {
        /// <remarks/>
        None = 0,

        /// <remarks/>
        Numeric = 1,

        /// <remarks/>
        String = 2,

        /// <remarks/>
        Guid = 3,

        /// <remarks/>
        Opaque = 4,
    }
}
