using System.ComponentModel;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A value that defines the Deadband type and behavior.
    /// </summary>
    [Designable]
    [ComVisible(true)]
    [Guid("2D7655CB-74E7-4118-8EFC-BDB8731D4F57")]
    [Description("A value that defines the Deadband type and behavior.")]
    public enum UADeadbandType
    {
        /// <summary>
        /// No Deadband calculation should be applied.
        /// </summary>
        [Description("No Deadband calculation should be applied.")]
        None = 0,

        /// <summary>
        /// Absolute Deadband.
        /// </summary>
        [Description("Absolute Deadband.")]
        Absolute = 1,

        /// <summary>
        /// Percent Deadband.
        /// </summary>
        [Description("Percent Deadband.")]
        Percent = 2,
    }
}
