using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ForeignImplementations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// The exception that is thrown when there is a problem accessing target object.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class TargetAccessException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="linkingTarget">The associated linking target object.</param>
        public TargetAccessException(
            [NotNull] [LocalizationRequired(true)] string message, [NotNull] AbstractLinkingTarget linkingTarget)
            : this(message, null, linkingTarget)
        {
            // The chained constructor has already run this same check and stored the target, so
            // this check is a repeat.
            this.CodeContractsVerifyAllArgumentsNotNull(message, linkingTarget);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        /// <param name="linkingTarget">The associated linking target object.</param>
        public TargetAccessException(
            [NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException,
            [NotNull] AbstractLinkingTarget linkingTarget)
            : base(message, innerException)
        {
            // LinkingTarget must never be null, because the serialization constructor reads it
            // back with a not-null getter.
            this.CodeContractsVerifyAllArgumentsNotNull(message, linkingTarget);

            // The target is stored by reference, so it must be serializable for the exception to
            // round-trip.
            this.LinkingTarget = linkingTarget;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAccessException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized
        ///       object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected TargetAccessException([NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already used info before this check runs.
            info.CodeContractsVerifyIsNotNull();

            // The key "LinkingTarget" must match the one written in GetObjectData; renaming either
            // one breaks deserialization.
            this.LinkingTarget = info.GetObjectNotNull<AbstractLinkingTarget>("LinkingTarget");
        }

        /// <summary>
        /// The associated linking target object.
        /// </summary>
        [NotNull]
        public AbstractLinkingTarget LinkingTarget { get; private set; }

        /// <summary>
        /// Sets the <see cref="System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The check comes before any write, so a null info never receives a partial write.
            info.CodeContractsVerifyIsNotNull();

            // The base fields must be written so that the base serialization constructor can
            // restore them.
            base.GetObjectData(info, context);
            // The key here must match the one read in the protected constructor.
            info.AddValue("LinkingTarget", this.LinkingTarget);
        }
    }
}
