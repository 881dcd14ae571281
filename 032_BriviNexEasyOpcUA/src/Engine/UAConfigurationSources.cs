using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Enumeration UAConfigurationSources

    /// <summary>
    /// Determines the sources of the UA configuration.
    /// </summary>
    [Flags]
    [Designable]
    [ComVisible(true), Guid("909F082E-9C82-449E-83CE-7DD2223FB982")]
    #region Documentation
    [Description("Determines the sources of the UA configuration.")]
    #endregion
    public enum UAConfigurationSources
    {
        #region Enumeration Design Support
        #region Documentation
        /// <summary>
        /// Specifies that there is no component configuration source.
        /// </summary>
        #endregion
        [Description("No source for the UA configuration.")]
        #region Documentation
        None = (0),
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies that the UA configuration is created based on default values.
        /// </summary>
        #endregion
        [Description("The UA configuration is created with default values only.")]
        #region Documentation
        Empty = (1 << 0),
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies that the UA configuration is provided internally by the component.
        /// </summary>
        #endregion
        [Description("The UA configuration is provided internally by the component.")]
        #region Documentation
        Internal = (1 << 1),
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies that the UA configuration is loaded from the configuration file of the executing application.
        /// </summary>
        #endregion
        [Description("The UA configuration is loaded from the configuration file of the executing application.")]
        #region Documentation
        AppConfig = (1 << 2),
        #endregion
        #endregion
    }
    #endregion
}
