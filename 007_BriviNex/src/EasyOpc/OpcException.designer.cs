using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.OperationModel
{
    /// <summary>
    /// Exception representing an error returned by an OPC Data Access (OPC DA) or OPC Common operation.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public sealed class OpcException : OperationException
    {
        /// <summary>
        /// Creates an instance of the opcException class from data elements.
        /// Used when re-creating an exception after accross-process or remote invocation.
        /// </summary>
        /// <param name="errorCode">Numeric error code.</param>
        /// <param name="innerException">
        /// Exception that was the cause of the error. Reurned by the <strong>InnerException</strong> property.
        /// Must not be <b>null</b>.
        /// </param>
        /// <remarks>
        ///   <para>
        ///   This method creates a new object with generated exception message. The object can be then used 
        ///   as a normal .NET exception object. For purposes of serialization code, in case the
        ///   caller needs to create and configure the exception object first and then set
        ///   its content, there is a less opaque overload
        ///   <see cref="OpcException(global::System.Runtime.Serialization.SerializationInfo,global::System.Runtime.Serialization.StreamingContext)"/>.
        ///   This overload is provided to match naming convention used with exception in the .NET Framework
        ///   (for example, <see cref="ArgumentNullException"/>).
        ///   </para>
        ///   <para>
        ///   If <paramref name="errorCode"/> matches one of the values defined by
        ///   the <see cref="OpcRcw.Da.OpcError"/> enumeration type, 
        ///   the returned exception object also has a property <see cref="OpcException.Code"/>
        ///   to that value, which may be treated as strongly typed error code.
        ///   </para>
        ///   <para>
        ///   Operations on OPC servers frequently return multiple errors for situations when
        ///   more than one item is processed. In this case, all the errors are grouped under one
        ///   exception. The <strong>InnerException</strong> property then returns another OpcException object with HRESULT E_FAIL(0x80004005), which contains
        ///   the individual exception objects in its <strong>Exceptions</strong> collection.
        ///   </para>
        /// </remarks>        
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static OpcException Create(int errorCode, [NotNull] Exception innerException)
        {
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0);
            Contract.Requires<ArgumentNullException>(innerException != null);

            string message = string.Format(CultureInfo.CurrentCulture,
                Resource1.opcOperationFailureFormat,
                errorCode, innerException.GetBaseException().Source);
            return new OpcException(message, errorCode, innerException);
        }

        /// <summary>
        /// Initializes a new instance with a message (no error code).
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OpcException([LocalizationRequired(true), NotNull] string message)
            : base(message)
        {
            Contract.Requires<ArgumentNullException>(message != null);
        }

        /// <summary>
        /// Initializes a new instance with a message and the exception that caused it (no error code).
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public OpcException([LocalizationRequired(true), NotNull] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            Contract.Requires<ArgumentNullException>(message != null);
        }

        /// <summary>
        /// Creates an instance of the
        /// <see cref="OpcException"/> class with a
        /// specified error message and error code.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">
        /// The error code (HRESULT) that is returned from the unmanaged OPC server.
        /// </param>
        /// <remarks>
        ///   <para>
        ///   The message might be passed over the network, so care should be taken when putting
        ///   any sensitive information in it.
        ///   </para>
        ///   <para>
        ///   If <paramref name="errorCode"/> matches one of the values defined by
        ///   the <see cref="OpcRcw.Da.OpcError"/> enumeration type, 
        ///   the returned exception object also has a property <see cref="OpcException.Code"/>
        ///   to that value, which may be treated as strongly typed error code.
        ///   </para>
        /// </remarks>        
        public OpcException([LocalizationRequired(true), NotNull] string message, int errorCode)
            : base(message, errorCode)
        {
            Contract.Requires<ArgumentNullException>(message != null);
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0);
        }

        /// <summary>
        /// Creates an instance of the
        /// <see cref="OpcException"/> class with a specified
        /// error message and error code, and a reference to the inner exception that is
        /// the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">
        /// The error code (HRESULT) that is returned from the unmanaged OPC server.
        /// </param>
        /// <param name="innerException">
        /// Exception that was the cause of the error. Reurned by the <strong>InnerException</strong> property.
        /// </param>
        /// <remarks>
        ///   <para>
        ///   Operations on the OPC server frequently return multiple errors for situations when
        ///   more than one item is processed. In this case, all the errors are grouped under one
        ///   exception. The <strong>InnerException</strong> property then returns another OpcException object with HRESULT E_FAIL(0x80004005), which contains
        ///   the individual exception objects in its <strong>Exceptions</strong> collection.
        ///   </para>
        ///   <para>
        ///   The message might be passed over the network, so care should be taken when putting
        ///   any sensitive information in it.
        ///   </para>
        ///   <para>
        ///   If <paramref name="errorCode"/> matches one of the values defined by
        ///   the <see cref="OpcRcw.Da.OpcError"/> enumeration type, 
        ///   the returned exception object also has a property <see cref="OpcException.Code"/>
        ///   to that value, which may be treated as strongly typed error code.
        ///   </para>
        /// </remarks>        
        public OpcException([NotNull, LocalizationRequired(true)] string message, int errorCode, [CanBeNull] Exception innerException)
            : base(message, errorCode, innerException)
        {
            Contract.Requires<ArgumentNullException>(message != null);
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0);
        }

        private OpcException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
