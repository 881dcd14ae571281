using System.Runtime.InteropServices;
namespace BriviNex.BaseLib.Formatting
{
    /// <summary>
    /// Specifies the format element type.
    /// </summary>
    [ComVisible(false)]
    public enum FormatElementType
    {
        /// <summary>
        /// Literal character.
        /// </summary>
        Literal,

        /// <summary>
        /// Custom format.
        /// </summary>
        CustomFormat,
    }
}
