using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The exception that is thrown when the format of an argument
    /// is not a valid <see cref="UABrowsePath"/> value.
    /// </summary>
    ///
    /// <seealso cref="UABrowsePath"/>
    ///
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public class UABrowsePathFormatException : FormatException
    {
        ///<summary>
        /// Initializes a new instance of this class with specific format error code and the string that was passed to Parse method.
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public UABrowsePathFormatException(UABrowsePathFormatError formatError, [NotNull] string s) :
            this(UABrowsePath.FormatErrorMessage(formatError, s), formatError)
        {
            // The message comes from UABrowsePath.FormatErrorMessage before this check runs, so a
            // null s reaches that formatter first.
            ContractUtils.RequiresNotNull(s, "s");
        }

        ///<summary>
        /// Initializes a new instance of this class with a specified error message and a specified format error code.
        ///</summary>
        ///
        public UABrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, UABrowsePathFormatError formatError) :
            base(message)
        {
            ContractUtils.RequiresNotNull(message, "message");
            // The error code is kept so callers can branch on the kind of failure without parsing
            // the message.
            FormatError = formatError;
        }

        ///<summary>
        /// Initializes a new instance of this class with a specified error message, a specified format error code, and reference to the inner exception.
        ///</summary>
        ///
        public UABrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException, UABrowsePathFormatError formatError) :
            base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
            FormatError = formatError;
        }

        ///<summary>
        /// Initializes a new instance of this class with serialized data.
        ///</summary>
        ///
        protected UABrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // FormatError is not read back from info, so after deserialization it holds its
            // default value.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Format error code.
        /// </summary>
        ///
        public UABrowsePathFormatError FormatError { get; private set; }

        /// <summary>
        /// Only the base data is written; FormatError is not added, so it does not survive
        /// serialization.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            ContractUtils.RequiresNotNull(info, "info");
            base.GetObjectData(info, context);
        }
    }
}
