using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The exception that is thrown when a network-related code indicates an error.
    /// </summary>
    [Serializable]
    public class NetworkManagementException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkManagementException"/> class.
        /// </summary>
        public NetworkManagementException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkManagementException"/> class with a
        /// specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public NetworkManagementException([NotNull] [LocalizationRequired(true)] string message)
            : base(message)
        {
            // Null messages are rejected here, though the parameterless constructor leaves the
            // base default message.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkManagementException"/> class with a
        /// specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the <i>innerException</i> parameter is not a <b>null</b>
        /// reference, the current exception is raised in a <b>catch</b> block that handles the inner exception.
        /// </param>
        public NetworkManagementException([LocalizationRequired(true)] [NotNull] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkManagementException"/> class with
        /// serialized data.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> that contains the serialized object data about the exception being thrown.</param>
        /// <param name="context">A <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected NetworkManagementException(
            [NotNull] SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            // Only base exception data is restored; this class has no fields of its own.
            ContractUtils.RequiresNotNull(info, "info");
        }
    }
}
