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

#region UADataChangeTrigger Enum

/// <summary>
/// Specifies the conditions under which a data change notification should be reported.
/// </summary>

[ComVisible(true)]
[Guid("DA2C8EB9-9C82-42BF-8D43-A573B41C33F1")]
[Designable]
[Description("Specifies the conditions under which a data change notification should be reported.")]
public enum UADataChangeTrigger
{
    /// <summary>
    /// Report a notification ONLY if the StatusCode associated with the value changes.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_StatusCode")]
    [Description("Report a notification ONLY if the StatusCode associated with the value changes.")]
    Status = (int)Opc.Ua.DataChangeTrigger.Status,

    /// <summary>
    /// Report a notification if either the StatusCode or the value change. The Deadband filter can be used in addition for filtering value changes.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_StatusCode")]
    [Description("Report a notification if either the StatusCode or the value change. The Deadband filter can be used in addition for filtering value changes.")]
    StatusValue = (int)Opc.Ua.DataChangeTrigger.StatusValue,

    /// <summary>
    /// Report a notification if either StatusCode, value or the SourceTimestamp change. The Deadband filter can be used in addition for filtering value changes.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_StatusCode")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_SourceTimestamp")]
    [Description("Report a notification if either StatusCode, value or the SourceTimestamp change. The Deadband filter can be used in addition for filtering value changes.")]
    StatusValueTimestamp = (int)Opc.Ua.DataChangeTrigger.StatusValueTimestamp,
}

#endregion

}
