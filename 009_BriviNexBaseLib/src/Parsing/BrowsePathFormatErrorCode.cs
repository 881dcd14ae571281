namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// Enumeration of possible format error codes in a browse path string.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A2A9082F-3F2E-4F9C-81B9-AB67010EC17F")]
    [System.CLSCompliant(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Enumeration of possible format error codes in a browse path string.")]
    public enum BrowsePathFormatErrorCode
    {
        /// <summary>
        /// No format error in a browse path.
        /// </summary>
        [System.ComponentModel.Description("No format error in a browse path.")]
        None = 0,

        /// <summary>
        /// The browse path is not relative.
        /// </summary>
        [System.ComponentModel.Description("The browse path is not relative.")]
        NotRelative = 1,

        /// <summary>
        /// No base path given for a relative browse path.
        /// </summary>
        [System.ComponentModel.Description("No base path given for a relative browse path.")]
        RelativeWithNoBase = 2,

        /// <summary>
        /// Badly formed escape sequence.
        /// </summary>
        [System.ComponentModel.Description("Badly formed escape sequence.")]
        BadlyFormedEscape = 3,

        /// <summary>
        /// Empty element in a browse path.
        /// </summary>
        [System.ComponentModel.Description("Empty element in a browse path.")]
        EmptyElement = 4,

        /// <summary>
        /// Invalid browse name.
        /// </summary>
        [System.ComponentModel.Description("Invalid browse name.")]
        InvalidBrowseName = 5,

        /// <summary>
        /// Invalid reference in a browse path.
        /// </summary>
        [System.ComponentModel.Description("Invalid reference in a browse path.")]
        InvalidReference = 6,

        /// <summary>
        /// Unknown reference in a browse path.
        /// </summary>
        [System.ComponentModel.Description("Unknown reference in a browse path.")]
        UnknownReference = 7,

        /// <summary>
        /// Reference in a browse path is too deep.
        /// </summary>
        [System.ComponentModel.Description("Reference in a browse path is too deep.")]
        ReferenceTooDeep = 8
    } // enum BrowsePathFormatErrorCode
} // namespace BriviNex.BaseLib.Parsing
