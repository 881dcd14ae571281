using System;
using System.ComponentModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA application type.
    /// </summary>
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Flags]
    public enum UAApplicationTypes
    {
        /// <summary>
        /// Invalid application type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Server application.
        /// </summary>
        Server = 0x1,

        /// <summary>
        /// Client application.
        /// </summary>
        Client = 0x2,

        /// <summary>
        /// Either client or server application.
        /// </summary>
        ClientOrServer = 0x3,

        /// <summary>
        /// Discovery server application.
        /// </summary>
        DiscoveryServer = 0x4,
    }
}
