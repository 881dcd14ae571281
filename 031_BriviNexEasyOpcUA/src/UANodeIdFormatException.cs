/*
 * Exception raised when a node Id has an invalid format; because it derives from FormatException,
 * handlers for general format errors also catch it, and all four constructors are internal and
 * pass their arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// An exception that is thrown when a node Id is specified with an invalid format.
/// </summary>
[Serializable]
public class UANodeIdFormatException : FormatException
{
    /// <summary>
    /// Leaves the message at FormatException's default text.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    internal UANodeIdFormatException()
    {
    }

    /// <summary>
    /// The message is flagged for localization, so pass resource text rather than literals.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    internal UANodeIdFormatException([NotNull] [LocalizationRequired] string message)
        : base(message)
    {
    }

    /// <summary>
    /// Keeps the underlying failure reachable through InnerException.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal UANodeIdFormatException([NotNull] [LocalizationRequired] string message, [CanBeNull] Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Deserialization constructor that lets the Serializable exception be rebuilt from
    /// SerializationInfo.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    internal UANodeIdFormatException([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
}
