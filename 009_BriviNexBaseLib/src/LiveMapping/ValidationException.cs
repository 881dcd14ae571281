using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.ForeignImplementations;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// The exception that is thrown when validating a mapping fails.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class ValidationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="mapping">The invalid mapping object.</param>
        public ValidationException(
            [NotNull][LocalizationRequired(true)] string message, [NotNull] AbstractMapping mapping)
            : this(message, null, mapping)
        {
            // The chained constructor has already checked these arguments and set Mapping, so this
            // check is a repeat.
            this.CodeContractsVerifyAllArgumentsNotNull(message, mapping);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        /// <param name="mapping">The invalid mapping object.</param>
        public ValidationException(
            [NotNull][LocalizationRequired(true)] string message, [CanBeNull] Exception innerException, [NotNull] AbstractMapping mapping)
            : base(message, innerException)
        {
            // Mapping must not be null, because deserialization reads it back with a not-null
            // getter.
            this.CodeContractsVerifyAllArgumentsNotNull(message, mapping);

            // The mapping is stored by reference and serialized with the exception, so it must be
            // serializable.
            this.Mapping = mapping;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized
        ///       object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected ValidationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already read the standard fields from info.
            info.CodeContractsVerifyIsNotNull();

            // The "Mapping" key must match the one written in GetObjectData.
            this.Mapping = info.GetObjectNotNull<AbstractMapping>("Mapping");
        }

        /// <summary>
        /// Gets the invalid mapping object.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public AbstractMapping Mapping { get; private set; }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The check comes before any write, so a null info never gets partial data.
            info.CodeContractsVerifyIsNotNull();

            // The base fields must be written so that the base serialization constructor can read
            // them back.
            base.GetObjectData(info, context);
            // The key here must match the one read by the protected constructor.
            info.AddValue("Mapping", Mapping);
        }
    }
}
