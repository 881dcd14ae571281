using System;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Error code values for QueryParameters.StandardModel.BrowsePath property format.
    /// </summary>
    [CLSCompliant(true)]
    public enum BrowsePathFormatError
    {
        /// <summary>
        /// No error.
        /// </summary>
        None = 0,
        /// <summary>
        /// The path is not relative. It shoud always start with '.'.
        /// </summary>
        NotRelative = 1,
        /// <summary>
        /// The path is relative while there is no base specified.
        /// </summary>
        RelativeWithNoBase = 2,
        /// <summary>
        /// A badly formed escape code was detected.
        /// </summary>
        BadlyFormedEscape = 3,
        /// <summary>
        /// The path contained an element that is empty. Such thing is not allowed.
        /// </summary>
        EmptyElement = 4,
        /// <summary>
        /// The path contained an element with an invalid browse name.
        /// </summary>
        InvalidBrowseName = 5,
        /// <summary>
        /// The path contained an element with an invalid reference.
        /// </summary>
        InvalidReference = 6,
        /// <summary>
        /// The path contained an element with an unknown reference.
        /// </summary>
        UnknownReference = 7,
        /// <summary>
        /// The path is too deep.
        /// </summary>
        ReferenceTooDeep = 8,
    }
}
