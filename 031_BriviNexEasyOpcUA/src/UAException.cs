using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The exception that an OPC UA operation of <see cref="EasyUAClient"/> fails with. The exception that
    /// the engine or the server reported is its inner exception.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class UAException : OperationException
    {
        /// <summary>
        /// Creates an exception with the given message.
        /// </summary>
        public UAException([NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates an exception with the given message and inner exception.
        /// </summary>
        public UAException([NotNull] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates an exception with the given message, error code and inner exception.
        /// </summary>
        public UAException([NotNull] string message, int errorCode, [CanBeNull] Exception innerException)
            : base(message, errorCode, innerException)
        {
        }

        /// <summary>
        /// Creates an exception from serialized data.
        /// </summary>
        protected UAException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Wraps an exception of the engine; a bad status code of the server becomes the error code.
        /// </summary>
        [NotNull]
        internal static UAException Create([NotNull] Exception innerException)
        {
            var uaException = innerException as UAException;
            if (uaException != null)
                return uaException;

            int errorCode = DefaultErrorCode;
            var serviceException = innerException as UAServiceException;
            if (serviceException != null)
            {
                // Bad status codes have the top bit set, so they are negative as Int32.
                var code = unchecked((int)serviceException.InternalCode);
                if (code < 0)
                    errorCode = code;
            }

            string message = string.Format(CultureInfo.CurrentCulture, "OPC-UA operation failure: {0}", innerException.Message);
            return new UAException(message, errorCode, innerException);
        }
    } // UAException
}
