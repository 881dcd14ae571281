using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Browsing
{

/// <summary>
/// Defines error codes for BrowsePathFormatException object.
/// </summary>
/// <remarks>
/// These are not UA status codes – these are client-side parsing errors.
/// </remarks>
[CLSCompliant(true)]
public enum BrowsePathFormatError
{
    /// <summary>
    /// No error.
    /// </summary>
    None = 0,

    /// <summary>
    /// The BrowsePath is not a relative path.
    /// </summary>
    NotRelative,

    /// <summary>
    /// The BrowsePath is a relative path, but no base node id was provided.
    /// </summary>
    RelativeWithNoBase,

    /// <summary>
    /// The BrowsePath contains a badly formed escape construct.
    /// </summary>
    BadlyFormedEscape,

    /// <summary>
    /// There is an empty element in the BrowsePath.
    /// </summary>
    EmptyElement,

    /// <summary>
    /// The "browseName" within an unescaped element is not valid.
    /// </summary>
    InvalidBrowseName,

    /// <summary>
    /// The browse path contains references not non-hierarchical reference types.
    /// </summary>
    InvalidReference,

    /// <summary>
    /// The browse path contains reference types not supported by the server.
    /// </summary>
    UnknownReference,

    /// <summary>
    /// Path element is too deep.
    /// </summary>
    ReferenceTooDeep
}

} // namespace BriviNex.BaseLib.Browsing
