using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The exception that is thrown when an error occurs during a browsing operation.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface", Justification = "Exhaustively analyzed and not actually an issue.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class BrowseException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseException"/> class.
        /// </summary>
        /// <exception cref="T:System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>
        public BrowseException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// The <i>message</i> parameter is null.
        /// </exception>
        /// <exception cref="T:System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>
        public BrowseException([NotNull] [LocalizationRequired(true)] string message) : base(message)
        {
            // The base has already stored the message when this runs; rejecting null keeps
            // Exception from filling in its default text, so each BrowseException built this way
            // carries a message of its own.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseException"/> class with a specified error message 
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, or null if no inner exception is specified.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// The <i>message</i> parameter is null.
        /// </exception>
        /// <exception cref="T:System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>
        public BrowseException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // Same rule as the one-argument constructor; only innerException may be null, and then
            // the exception simply has no inner cause.
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// The <i>info</i> parameter is null.
        /// </exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">
        /// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).
        /// </exception>
        protected BrowseException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This runs after base(info, context), so Exception's own null handling for info
            // happens first; the check states the requirement for the contract tools and callers.
            ContractUtils.RequiresNotNull(info, "info");
        }
    }
} // namespace BriviNex.BaseLib.Browsing
