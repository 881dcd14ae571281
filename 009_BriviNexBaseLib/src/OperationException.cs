using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Failed operation carrying a negative error code, which survives serialization. Constructors
    /// without a code use -1.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class OperationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException()
        {
            // The default of -1 keeps ErrorCode negative for every constructor.
            this.ErrorCode = -1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public OperationException([NotNull, LocalizationRequired(true)]string message)
            : base(message)
        {
            Requires.NotNull(message, nameof(message));

            this.ErrorCode = -1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([NotNull, LocalizationRequired(true)]string message, [CanBeNull]Exception innerException)
            : base(message, innerException)
        {
            Requires.NotNull(message, nameof(message));

            this.ErrorCode = -1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class.
        /// </summary>
        /// <param name="message">The localized error message that explains the reason for the exception.</param>
        /// <param name="errorCode">The error code associated with this exception.</param>
        public OperationException(
            [NotNull, LocalizationRequired(true)]string message, int errorCode)
            : this(message, errorCode, null)
        {
            Requires.NotNull(message, nameof(message));
            // Zero and positive codes are rejected, so a caller-supplied code is always below
            // zero.
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, nameof(errorCode));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class.
        /// </summary>
        /// <param name="message">The localized error message that explains the reason for the exception.</param>
        /// <param name="errorCode">The error code associated with this exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public OperationException(
            [NotNull, LocalizationRequired(true)]string message, int errorCode, [CanBeNull]Exception innerException)
            : this(message, innerException)
        {
            Requires.NotNull(message, nameof(message));
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, nameof(errorCode));

            // The chained constructor already set -1. This overwrites it with the caller's code.
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Requires.NotNull(info, nameof(info));

            // The key must match the one written in GetObjectData. If the key is absent, GetInt32
            // throws, so data written without it cannot be read back.
            this.ErrorCode = info.GetInt32("ErrorCode");
        }

        /// <summary>
        /// Error code value.
        /// </summary>
        public int ErrorCode
        {
            get;
            // Only constructors assign the code. It stays fixed after construction.
            private set;
        }

        /// <summary>
        /// The link demand limits direct callers to code granted serialization-formatter
        /// permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Requires.NotNull(info, nameof(info));
            Contract.Requires(info != null);

            // The base class writes the message, inner exception and stack data. ErrorCode is then
            // added alongside them under its own key.
            base.GetObjectData(info, context);

            info.AddValue("ErrorCode", this.ErrorCode);
        }
    }
}
