using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA Node class (as defined in OPC UA Part 3, Table 17).
    /// </summary>
    [Flags]
    public enum UANodeClass
    {
        /// <summary>
        /// None class.
        /// </summary>
        None = 0,

        /// <summary>
        /// The Node is an <see cref="Object"/>.
        /// </summary>
        Object = 0x01,

        /// <summary>
        /// The Node is a <see cref="Variable"/>.
        /// </summary>
        Variable = 0x02,

        /// <summary>
        /// The Node is a <see cref="Method"/>.
        /// </summary>
        Method = 0x04,

        /// <summary>
        /// The Node is a <see cref="ObjectType"/>.
        /// </summary>
        ObjectType = 0x08,

        /// <summary>
        /// The Node is a <see cref="VariableType"/>.
        /// </summary>
        VariableType = 0x10,

        /// <summary>
        /// The Node is a <see cref="ReferenceType"/>.
        /// </summary>
        ReferenceType = 0x20,

        /// <summary>
        /// The Node is a <see cref="DataType"/>.
        /// </summary>
        DataType = 0x40,

        /// <summary>
        /// The Node is a <see cref="View"/>.
        /// </summary>
        View = 0x80,

        /// <summary>
        /// All.
        /// </summary>
        All = Object | Variable | Method | ObjectType | VariableType | ReferenceType | DataType | View,
    }
}
