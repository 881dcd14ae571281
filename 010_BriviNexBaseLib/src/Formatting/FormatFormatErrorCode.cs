using System.Runtime.InteropServices;
namespace BriviNex.BaseLib.Formatting
{
    /// <summary>
    /// Specifies the format syntax error code.
    /// </summary>
    [ComVisible(false)]
    public enum FormatFormatErrorCode
    {
        /// <summary>
        /// No error.
        /// </summary>
        None,

        /// <summary>
        /// Format string was empty.
        /// </summary>
        EmptyFormat,

        /// <summary>
        /// Section separator expected.
        /// </summary>
        SectionSeparatorExpected,

        /// <summary>
        /// Incomplete character escape sequence at the end of format.
        /// </summary>
        IncompleteCharacterEscape,

        /// <summary>
        /// Incomplete literal string at the end of format.
        /// </summary>
        IncompleteLiteralString,

        /// <summary>
        /// Parameter block was not closed.
        /// </summary>
        ParameterNotClosed,
    }
}
