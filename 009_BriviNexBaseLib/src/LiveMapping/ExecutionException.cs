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
    /// The exception that is thrown when an execution (a Synchronize method) fails.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    public class ExecutionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionException"/> class.
        /// </summary>
        public ExecutionException()
            : this(Resource1.ExecutionException_DefaultMessage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public ExecutionException([NotNull][LocalizationRequired(true)] string message)
            : this(message, null)
        {
            // This check runs after the chained constructor has already passed the message to the
            // base class, so it repeats the one done there.
            this.CodeContractsVerifyAllArgumentsNotNull(message);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public ExecutionException([NotNull][LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // The message must not be null; the inner exception may be null when there is no
            // underlying cause.
            this.CodeContractsVerifyAllArgumentsNotNull(message);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized
        ///       object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected ExecutionException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor reads the message and inner exception from info before this
            // check runs.
            info.CodeContractsVerifyIsNotNull();
        }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Security.SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // No extra fields are added here, so the base data alone is enough to rebuild the
            // exception through the protected constructor.
            info.CodeContractsVerifyIsNotNull();
            // The base call writes the standard exception fields, which the serialization
            // constructor reads back.
            base.GetObjectData(info, context);
        }
    }
}
