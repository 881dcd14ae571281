using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;

namespace BriviNex.BaseLib.Browsing;

/// <summary>
/// The exception that is thrown when formatting of a browse path fails.
/// </summary>
[PublicAPI]
[Serializable]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
public class BrowsePathFormatException: FormatException
{

/// <summary>
/// Initializes a new instance.
/// </summary>
/// <param name="formatError">
/// Format error.
/// </param>
public BrowsePathFormatException(BrowsePathFormatError formatError)
    : this(BrowsePath.FormatErrorMessage(formatError), formatError)
{
}

/// <summary>
/// Initializes a new instance.
/// </summary>
/// <param name="message">
/// The error message that explains the reason for the exception.
/// </param>
/// <param name="formatError">
/// Format error.
/// </param>
public BrowsePathFormatException([NotNull, LocalizationRequired] string message, BrowsePathFormatError formatError)
    : base(message)
{
    Contract.Requires<ArgumentNullException>(message != null);
    FormatError = formatError;
}

/// <summary>
/// Initializes a new instance.
/// </summary>
/// <param name="message">
/// The error message that explains the reason for the exception.
/// </param>
/// <param name="innerException">
/// The exception that is the cause of the current exception,
/// or a null reference if no inner exception is specified
/// </param>
/// <param name="formatError">
/// Format error.
/// </param>
public BrowsePathFormatException([NotNull, LocalizationRequired] string message, [CanBeNull] Exception innerException, BrowsePathFormatError formatError)
    : base(message, innerException)
{
    Contract.Requires<ArgumentNullException>(message != null);
    FormatError = formatError;
}

/// <summary>
/// Initializes a new instance.
/// </summary>
/// <param name="info">
/// The data necessary to serialize or deserialize an object. Must not be null.
/// </param>
/// <param name="context">
/// Description of the source and destination of the specified serialized stream.
/// </param>
protected BrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context)
    : base(info, context)
{
    Contract.Requires<ArgumentNullException>(info != null);
    FormatError = info.GetObject<BrowsePathFormatError>("FormatError");
}

/// <summary>
/// Gets the format error that caused this exception to be thrown.
/// </summary>
public BrowsePathFormatError FormatError { get; private set; }

/// <summary>
/// Sets the <see cref="SerializationInfo"/> with information about the exception.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
#if ! NETSTANDARD
[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
#endif
public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
{
    Contract.Requires<ArgumentNullException>(info != null);
    base.GetObjectData(info, context);
    info.AddValue("FormatError", FormatError);
}
}
