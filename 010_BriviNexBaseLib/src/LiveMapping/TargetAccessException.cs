using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents exception thrown when a problem with accessing a mapping target is encountered.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "There is always MappingTarget parameter.")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface", Justification = "Not an interface method implementation.")]
    public class TargetAccessException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="mappingTarget">The mapping target that has thrown the original exception.</param>
        public TargetAccessException([NotNull] AbstractMappingTarget mappingTarget)
            : this(Resource1.TargetAccessException_DefaultMessage, mappingTarget)
        {
            // This runs after the chained constructors, which have already checked the argument;
            // the repeated check keeps this constructor's contract visible to callers and to the
            // contract tools.
            ContractUtils.RequiresNotNull(mappingTarget, "mappingTarget");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="mappingTarget">The mapping target that has thrown the original exception.</param>
        public TargetAccessException([NotNull, LocalizationRequired(true)] string message, [NotNull] AbstractMappingTarget mappingTarget)
            : this(message, null, mappingTarget)
        {
            // The chained constructor already validates both arguments before this point; these
            // checks restate the contract for this overload.
            ContractUtils.RequiresNotNull(message, "message");
            ContractUtils.RequiresNotNull(mappingTarget, "mappingTarget");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no
        /// inner exception is specified.</param>
        /// <param name="mappingTarget">The mapping target that has thrown the original exception.</param>
        public TargetAccessException([NotNull, LocalizationRequired(true)] string message, [CanBeNull] Exception innerException, [NotNull] AbstractMappingTarget mappingTarget)
            : base(message, innerException)
        {
            // These checks run only after Exception's constructor has already stored the message,
            // so a failing check throws from within construction.
            ContractUtils.RequiresNotNull(message, "message");
            ContractUtils.RequiresNotNull(mappingTarget, "mappingTarget");
            // This is the only assignment of MappingTarget, so every constructor that should
            // satisfy the non-null invariant has to chain to this one.
            MappingTarget = mappingTarget;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected TargetAccessException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only the base state is restored here; MappingTarget is not read from info.
            ContractUtils.RequiresNotNull(info, "info");
        }
		
        /// <summary>
        /// Gets the mapping target that has thrown the original exception.
        /// </summary>
        [NotNull]
        public AbstractMappingTarget MappingTarget { get; private set; }

        /// <summary>
        /// Sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "False positive when using contracts and inheriting from an argument on a fixed position.")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // This mirrors the non-null requirement of the base override, so a null is reported as
            // this method's own contract failure.
            ContractUtils.RequiresNotNull(info, "info");
            // Only the base Exception state is written to info; MappingTarget is not added.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Code Contracts calls this method from rewritten public members, so no source reference
        /// exists; the attributes keep analyzers from flagging it as unused.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Invoked by Code Contracts.")]
        private void ObjectInvariant()
        {
            // Any constructor path that does not set MappingTarget would break this invariant once
            // contract checking is enabled.
            Contract.Invariant(MappingTarget != null);
        }
    }
}
