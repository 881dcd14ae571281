using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Exception thrown when errors occur in data binding.
    /// </summary>
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")] // rare
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class BindingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingException"/> class.
        /// </summary>
        public BindingException() :
            this(Resource1.BindingException_DefaultMessage)
        {
            // Nothing more is needed.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public BindingException(
            [NotNull] [LocalizationRequired] string message) :
                base(message)
        {
            // The base constructor runs first, so a null message is stored before this check
            // rejects it; the exception still surfaces to the caller.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public BindingException(
            [NotNull] [LocalizationRequired] string message,
            [CanBeNull] Exception innerException) :
                base(message, innerException)
        {
            // Only the message must be non-null; innerException may be null for a failure with no
            // underlying cause.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingException" /> class.
        /// </summary>
        protected BindingException(
            [NotNull] SerializationInfo info,
            StreamingContext context) :
                base(info, context)
        {
            // Serialization constructor, needed together with GetObjectData so the type can be
            // deserialized across boundaries; adding fields would mean reading them here.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// The override adds only the null check and keeps the base state; any new fields must be
        /// written here and restored in the protected constructor.
        /// </summary>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData(
            [NotNull] SerializationInfo info,
            StreamingContext context)
        {
            ContractUtils.RequiresNotNull(info, "info");
            base.GetObjectData(info, context);
        }
    }
}
