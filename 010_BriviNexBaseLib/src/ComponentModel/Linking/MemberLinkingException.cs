using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Represents an exception that occurs when linking members.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class MemberLinkingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class.
        /// </summary>
        public MemberLinkingException() : this(Resource1.MemberLinkingException_DefaultMessage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class
        /// with a specified error message. 
        /// </summary>
        /// <param name="message">
        /// Message describing the error.
        /// </param>
        public MemberLinkingException([NotNull, LocalizationRequired(true)] string message) : base(message)
        {
            // The base constructor has already run by this point, so this check throws after the
            // base is built, not before.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class
        /// with a specified error message and additional information. 
        /// </summary>
        /// <param name="message">
        /// Message describing the error.
        /// </param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, or a null
        /// reference (<b>Nothing</b> in VB) if no inner exception is specified.
        /// </param>
        public MemberLinkingException([NotNull, LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // A null innerException is allowed; only a null message is rejected.
            ContractUtils.RequiresNotNull(message, "message");
        }

        #region JIT-Serialization-Support
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLinkingException"/> class
        /// with serialized data. 
        /// </summary>
        protected MemberLinkingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base serialization constructor runs before this check, so a null info fails
            // there first.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Implements <see cref="ISerializable.GetObjectData"/>.
        /// </summary>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Both the serialization constructor and this override defer entirely to the base, so
            // no field of this class is serialized. Any state added later would need to be written
            // here and read back in the protected constructor.
            ContractUtils.RequiresNotNull(info, "info");

            base.GetObjectData(info, context);
        }
        #endregion
    }
}
