/*
 * Pairs an exception message with a numeric error code for failures in UA client engine
 * operations. Callers build instances through the Create overloads, which all reach the private
 * code-taking constructor after MakeMessage turns the code, an optional controlling parameter and
 * the format arguments into text via UAClientApplication.FormatMessageFromResources. The remaining
 * constructors take a ready message or serialized data and assign no code. GetObjectData adds
 * ErrorCode to the serialized data under the name "ErrorCode".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The exception that is thrown when an error has
    /// occurred with an UA Client engine operation.
    /// </summary>
    ///
    [Serializable]
    public class UAClientEngineException : Exception
    {
        ///<summary>
        /// Initializes a new instance of this class.
        ///</summary>
        ///
        [Obsolete("There should be no reason to use the default constructor.")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAClientEngineException() :
            base()
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message.
        /// </summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [Obsolete("Use the Create method with errorCode parameter instead.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAClientEngineException([NotNull] [LocalizationRequired(true)] string message) :
            base(message)
        {
            // The message must not be null. This constructor takes no code, so ErrorCode keeps its
            // default of 0.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of this class with a specified error message and a reference to the inner exception.
        /// </summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [Obsolete("Use the Create method with errorCode parameter instead.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAClientEngineException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) :
            base(message, innerException)
        {
            // Same null rule as the message-only constructor. The inner exception may be null, and
            // ErrorCode again stays 0.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        ///
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAClientEngineException([NotNull] SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // The serialization info must not be null; the base constructor reads the standard
            // exception fields from it.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// The only constructor that assigns ErrorCode. Every Create overload ends here with a
        /// message that is already formatted.
        /// </summary>
        private UAClientEngineException(int errorCode, [LocalizationRequired(true)] [NotNull] string message,
            [CanBeNull] Exception innerException) :
            base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
            ErrorCode = errorCode;
        }

        ///<summary>
        /// Creates a new exception with specified error code.
        ///</summary>
        ///
        [NotNull]
        internal static UAClientEngineException Create(int errorCode)
        {
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();

            // An empty args array is passed rather than null because MakeMessage requires a
            // non-null array. No controlling parameter and no inner exception are attached.
            return new UAClientEngineException(errorCode, MakeMessage(errorCode, null, new object[] { }), null);
        }

        ///<summary>
        /// Creates a new exception with specified error code.
        ///</summary>
        ///
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static UAClientEngineException Create(int errorCode, [CanBeNull] Exception innerException,
            [NotNull] params object[] args)
        {
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();

            // Calling with no trailing arguments makes args an empty params array, so the null
            // check above fails only when null is passed for args explicitly.
            return new UAClientEngineException(errorCode,
                MakeMessage(errorCode, null, args), innerException);
        }

        /// <summary>
        /// Creates a new exception with specified error code.
        /// </summary>
        ///
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static UAClientEngineException Create(int errorCode, [NotNull] string controllingParameter,
            [CanBeNull] Exception innerException, [NotNull] params object[] args)
        {
            // Unlike the other two overloads, this one requires a controlling parameter, which
            // MakeMessage passes on to the resource formatter.
            ContractUtils.RequiresNotNull(controllingParameter, "controllingParameter");
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();

            return new UAClientEngineException(errorCode,
                MakeMessage(errorCode, controllingParameter, args), innerException);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static string MakeMessage(int errorCode, [CanBeNull] string controllingParameter,
            [NotNull] object[] args)
        {
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<string>();

            // The text comes from the resource formatter, keyed by errorCode. controllingParameter
            // is null when the call comes from the first two Create overloads.
            return UAClientApplication.FormatMessageFromResources(errorCode, controllingParameter, args);
        }

        /// <summary>
        /// Only the private constructor sets this. Instances built with the message-only or
        /// message-and-inner constructors keep 0.
        /// </summary>
        public int ErrorCode { get; private set; }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The base call stores the standard exception fields first; ErrorCode is then appended
            // under the key "ErrorCode".
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", ErrorCode);
        }
    }
}
