using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The exception that is thrown when there is an error in the string representation of the <see cref="BrowsePath"/> class.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class BrowsePathFormatException : FormatException
    {
        /// <summary>
        /// A constructor that initializes a new <b>BrowsePathFormatException</b> with the specified format error code using the default message
        /// associated with that code.
        /// </summary>
        /// <param name="formatError">The format error code.</param>
        public BrowsePathFormatException(BrowsePathFormatError formatError)
            : this(BrowsePath.FormatErrorMessage(formatError), formatError)
        {
            // Nothing else
        }

        /// <summary>
        /// A constructor that initializes a new <b>BrowsePathFormatException</b> with the specified error message
        /// and the specified format error code.
        /// </summary>
        /// <param name="message">The error message text.</param>
        /// <param name="formatError">The format error code.</param>
        public BrowsePathFormatException([LocalizationRequired(true)] [NotNull] string message, BrowsePathFormatError formatError)
            : base(message)
        {
            // Null messages are rejected even though the base type would accept them.
            ContractUtils.RequiresNotNull(message, "message");
            FormatError = formatError;
        }

        /// <summary>
        /// A constructor that initializes a new <b>BrowsePathFormatException</b> with the specified error message,
        /// the specified format error code, and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message text.</param>
        /// <param name="innerException">A reference to the inner exception.</param>
        /// <param name="formatError">The format error code.</param>
        public BrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException,
            BrowsePathFormatError formatError)
            : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
            FormatError = formatError;
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        /// <param name="info">Data for the serialization.</param>
        /// <param name="context">Context for the serialization.</param>
        protected BrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // FormatError is not read back here, so after deserialization it holds its default
            // value.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Gets the <see cref="BrowsePathFormatError"/> value.
        /// </summary>
        public BrowsePathFormatError FormatError { get; private set; }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            ContractUtils.RequiresNotNull(info, "info");
            // Nothing is added for FormatError; only base exception data is written.
            base.GetObjectData(info, context);
        }
    }
}
