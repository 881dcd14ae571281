#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BriviNex.BaseLib.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region UADeadbandType Enum

/// <summary>
/// A value that defines the Deadband type and behavior.
/// </summary>

[ComVisible(true)]
[Guid("2D7655CB-74E7-4118-8EFC-BDB8731D4F57")]
[Designable]
[Description("A value that defines the Deadband type and behavior.")]
public enum UADeadbandType
{
    /// <summary>
    /// No Deadband calculation should be applied.
    /// Default value.
    /// </summary>
    [Description("No Deadband calculation should be applied.")]
    None = (int)Opc.Ua.DeadbandType.None,

    /// <summary>
    /// Absolute Deadband.
    /// </summary>
    [Description("Absolute Deadband.")]
    Absolute = (int)Opc.Ua.DeadbandType.Absolute,

    /// <summary>
    /// Percent Deadband.
    /// </summary>
    [Description("Percent Deadband.")]
    Percent = (int)Opc.Ua.DeadbandType.Percent,
}

#endregion

}
