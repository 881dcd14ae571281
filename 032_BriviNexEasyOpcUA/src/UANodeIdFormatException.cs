using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The exception that is thrown when the format of an argument
    /// is not a valid <see cref="UANodeId"/> value.
    /// </summary>
    ///
    /// <seealso cref="UANodeId"/>
    ///
    [Serializable]
    public class UANodeIdFormatException : FormatException
    {
        ///<summary>
        /// Initializes a new instance of this class
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException() :
            base()
        {
        }

        ///<summary>
        /// Initializes a new instance of this class with a specified error message.
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException([NotNull] [LocalizationRequired(true)] string message) :
            base(message)
        {
            // The constructors are internal, so only this assembly can raise this exception.
            ContractUtils.RequiresNotNull(message, "message");
        }

        ///<summary>
        /// Initializes a new instance of this class with a specified error message and a reference to the inner exception.
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UANodeIdFormatException(
            [NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) :
            base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        ///<summary>
        /// Initializes a new instance of this class with serialized data.
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException([NotNull] SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // Restores only what FormatException stores; this type adds no fields of its own.
            ContractUtils.RequiresNotNull(info, "info");
        }
    }
}
