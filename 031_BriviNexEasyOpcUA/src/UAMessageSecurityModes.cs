using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies what security should be applied to messages exchanges during a Session.
    /// </summary>
    /// <remarks>
    /// The values are valid in combination.
    /// </remarks>
    [Designable]
    [ComVisible(true)]
    [Guid("9E047321-4643-4BA1-8CD8-5CD6F3F3B464")]
    [CLSCompliant(true)]
    [Flags]
    [Description("Specifies what security should be applied to messages exchanges during a Session.")]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public enum UAMessageSecurityModes
    {
        /// <summary>
        /// No security mode is specified.
        /// </summary>
        /// <remarks>
        /// This value is kept only for backwards compatibility.
        /// </remarks>
        [Obsolete("This choice disables all message security modes, therefore it is not possible to select any endpoint with it. " +
            "To allow endpoints with no message security, use SecurityNone instead.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [Description("No security mode is specified. DO NOT USE - ENDPOINT SELECTION WILL ALWAYS FAIL. Did you mean SecurityNone?")]
        None = 0,

        /// <summary>
        /// No security is applied.
        /// </summary>
        [Description("No security is applied.")]
        SecurityNone = 1,

        /// <summary>
        /// All messages are signed but not encrypted.
        /// </summary>
        [Description("All messages are signed but not encrypted.")]
        SecuritySign = 2,

        /// <summary>
        /// All messages are signed and encrypted.
        /// </summary>
        [Description("All messages are signed and encrypted.")]
        SecuritySignAndEncrypt = 4,

        /// <summary>
        /// Any mode that is secure.
        /// </summary>
        [Description("Any mode that is secure.")]
        Secure = 6,

        /// <summary>
        /// All modes that are supported.
        /// </summary>
        [Description("All possible security modes, including no security.")]
        All = 7,
    }
}
