#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BriviNex.BaseLib.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region UAInfoType Enum

/// <summary>
/// The type of information contained in the info bits of status code.
/// </summary>

[ComVisible(true), CLSCompliant(true)]
[Guid("86D98DB6-E0C8-4C3C-959D-686B301877BF")]
[Designable]
[Description("The type of information contained in the info bits of status code.")]
public enum UAInfoType
{
    /// <summary>
    /// The info bits are not used.
    /// </summary>

    [Description("The info bits are not used.")]
    NotUsed = 0,

    /// <summary>
    /// The StatusCode and its info bits are associated with a data value returned from the Server.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_StatusCode")]

    [Description("The StatusCode and its info bits are associated with a data value returned from the Server.")]
    DataValue = 1, 
}

#endregion

}
