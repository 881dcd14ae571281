using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Browsing
{

/// <summary>
/// The exception that is thrown when Network Management operations fail.
/// </summary>
[PublicAPI]
[Serializable]
// ReSharper disable once ExceptionNotDocumented
public class NetworkManagementException: Exception
{
    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public NetworkManagementException()
    {
    }

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    /// <param name="message">
    /// The error message that explains the reason for the exception.
    /// </param>
    public NetworkManagementException([NotNull, LocalizationRequired] string message)
        : base(message)
    {
        // Serves as a Code Contracts precondition: a null message throws ArgumentNullException
        // when contracts are enforced.
        Contract.Requires<ArgumentNullException>(message != null);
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
    public NetworkManagementException([NotNull, LocalizationRequired] string message, [CanBeNull] Exception innerException)
        : base(message, innerException)
    {
        // As above, the message must not be null; the inner exception can be.
        Contract.Requires<ArgumentNullException>(message != null);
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
    protected NetworkManagementException([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // Called during deserialization; no fields beyond the base exception's are restored.
        Contract.Requires<ArgumentNullException>(info != null);
    }
}

}
