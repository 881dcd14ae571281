using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies the conditions under which a data change notification should be reported.
    /// </summary>
    [Designable]
    [ComVisible(true)]
    [Guid("DA2C8EB9-9C82-42BF-8D43-A573B41C33F1")]
    [Description("Specifies the conditions under which a data change notification should be reported.")]
    public enum UADataChangeTrigger
    {
        /// <summary>
        /// Report a notification ONLY if the StatusCode associated with the value changes.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_StatusCode")]
        [Description("Report a notification ONLY if the StatusCode associated with the value changes.")]
        Status = 0,

        /// <summary>
        /// Report a notification if either the StatusCode or the value change.
        /// The Deadband filter can be used in addition for filtering value changes.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_StatusCode")]
        [Description("Report a notification if either the StatusCode or the value change. The Deadband filter can be used in addition for filtering value changes.")]
        StatusValue = 1,

        /// <summary>
        /// Report a notification if either StatusCode, value or the SourceTimestamp change.
        /// The Deadband filter can be used in addition for filtering value changes.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_StatusCode")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_SourceTimestamp")]
        [Description("Report a notification if either StatusCode, value or the SourceTimestamp change. The Deadband filter can be used in addition for filtering value changes.")]
        StatusValueTimestamp = 2,
    }
}
