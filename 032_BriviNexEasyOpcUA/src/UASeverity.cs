#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BriviNex.BaseLib.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region UASeverity Enum

/// <summary>
/// Defines severity codes.
/// </summary>

[ComVisible(true)]
[Guid("5A70CB34-9256-4C98-9DDB-9B3EC93154E1")]
[Designable]
[Description("Defines severity codes.")]
public enum UASeverity
{
    /// <summary>
    /// The operation completed successfully.
    /// </summary>

    [Description("The operation completed successfully.")]
    GoodOrSuccess = 0, 

    /// <summary>
    /// The operation completed however its outputs may not be usable.
    /// </summary>
    [Description("The operation completed however its outputs may not be usable.")]
    UncertainOrWarning = 1, 

    /// <summary>
    /// The operation failed.
    /// </summary>

    [Description("The operation failed.")]
    BadOrFailure = 2, 

}

#endregion

}
