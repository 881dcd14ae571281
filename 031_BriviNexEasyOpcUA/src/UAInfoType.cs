using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The type of information contained in the info bits of status code.
    /// </summary>
    [Designable]
    [ComVisible(true)]
    [Guid("86D98DB6-E0C8-4C3C-959D-686B301877BF")]
    [CLSCompliant(true)]
    [Description("The type of information contained in the info bits of status code.")]
    public enum UAInfoType
    {
        /// <summary>
        /// The info bits are not used.
        /// </summary>
        [Description("The info bits are not used.")]
        NotUsed = 0,

        /// <summary>
        /// The <see cref="UAStatusCode">StatusCode</see> and Info bits are associated with a data value returned from the Server.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_StatusCode")]
        [Description("The StatusCode and its info bits are associated with a data value returned from the Server.")]
        DataValue = 1,
    }
}
