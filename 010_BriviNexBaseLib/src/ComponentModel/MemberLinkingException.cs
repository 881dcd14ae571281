using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Exception raised in linking of an object member.
    /// </summary>
    /// <seealso cref="MemberLinker"/>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [CLSCompliant(true)]
    public class MemberLinkingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class.
        /// </summary>
        public MemberLinkingException()
            : this(Resource1.MemberLinkingException_DefaultMessage)
        {
            // No other code
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        public MemberLinkingException([NotNull][LocalizationRequired(true)] string message)
            : base(message)
        {
            // The base constructor has already run with the message, so this check reports a null
            // message as a contract failure rather than leaving an exception with no text.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException" /> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="innerException">The inner exception.</param>
        public MemberLinkingException([NotNull][LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // Only the message is required. A null inner exception is a valid way to say there is
            // no underlying cause.
            ContractUtils.RequiresNotNull(message, "message");
            // innerException: Any is OK
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException" /> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="info"/> is null.</para>
        /// </exception>
        protected MemberLinkingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This is the deserialization constructor. It must stay protected and keep this
            // signature so that the serializer can rebuild the exception.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Sets the <see cref="SerializationInfo" /> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The base implementation writes the message, inner exception and stack data. Any
            // fields added to this class later would also have to be written here, and read back
            // in the serialization constructor.
            ContractUtils.RequiresNotNull(info, "info");

            // Call the base method
            base.GetObjectData(info, context);
        }
    }
}
