using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.ForeignImplementations;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// The exception that is thrown when general mapping-related error occurs.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    public class MappingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingException"/> class.
        /// </summary>
        public MappingException()
            : this(Resource1.MappingException_DefaultMessage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public MappingException([NotNull][LocalizationRequired(true)] string message)
            : base(message)
        {
            // Unlike ExecutionException, this constructor calls the base class directly rather
            // than chaining, so the null check runs only once.
            this.CodeContractsVerifyAllArgumentsNotNull(message);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public MappingException([NotNull][LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // The message must not be null; the inner exception may be null when there is no
            // underlying cause.
            this.CodeContractsVerifyAllArgumentsNotNull(message);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized
        ///       object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected MappingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor restores the message and inner exception from info before this
            // check runs.
            info.CodeContractsVerifyIsNotNull();
        }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // No fields are added here beyond the base data, which matches the protected
            // serialization constructor.
            info.CodeContractsVerifyIsNotNull();
            // The standard exception fields are written by the base call.
            base.GetObjectData(info, context);
        }
    }
}
