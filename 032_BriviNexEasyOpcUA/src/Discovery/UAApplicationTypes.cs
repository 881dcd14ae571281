using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Discovery
{
    #region Enumeration UAApplicationTypes

    /// <summary>
    /// The type of an application.
    /// </summary>
    [Designable]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Flags]
    [ComVisible(true), Guid("A361C8D4-4D62-4D09-90F1-5DB3E2B4368A")]
    #region Documentation
    [Description("The type of an application.")]
    #endregion
    [CLSCompliant(true)]
    public enum UAApplicationTypes
    {
        /// <summary>
        /// An application with no type.
        /// </summary>
        [Description("An application with no type.")]
        None = 0,

        /// <summary>
        /// An application that is a Server.
        /// </summary>
        [Description("An application that is a Server.")]
        Server = 1,

        /// <summary>
        /// An application that is a Client.
        /// </summary>
        [Description("An application that is a Client.")]
        Client = 2,

        /// <summary>
        /// An application that is both a Client and a Server, or a mask for an application that is either a Client or a Server.
        /// </summary>
        [Description("An application that is both a Client and a Server, or a mask for an application that is either a Client or a Server.")]
        ClientOrServer = Server | Client,

        /// <summary>
        /// An application that is a Discovery Server.
        /// </summary>
        [Description("An application that is a Discovery Server.")]
        DiscoveryServer = 4,
    }
    #endregion
}
