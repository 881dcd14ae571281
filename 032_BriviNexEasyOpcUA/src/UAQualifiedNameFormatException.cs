using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The exception that is thrown when an error occurred while parsing a qualified name value.
    /// </summary>
    ///
    [Serializable]
    public class UAQualifiedNameFormatException : FormatException
    {
        ///<summary>
        /// Initializes a new instance of this class.
        ///</summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException() :
            base()
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message.
        /// </summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException([NotNull] [LocalizationRequired(true)] string message) :
            base(message)
        {
            // The constructors are internal, so only this assembly raises this exception when a
            // qualified name fails to parse.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message and a reference to the inner exception.
        /// </summary>
        ///
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException(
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
        internal UAQualifiedNameFormatException([NotNull] SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // Restores only the base FormatException state; this type adds no fields.
            ContractUtils.RequiresNotNull(info, "info");
        }
    }
}
