using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>Exception in Model operation.</summary>
    /// <remarks>
    /// This is a base class for all exceptions that may arise in the Model class or in its dependencies.
    /// Descendants of this class in the EasyOPC for .NET model can be targeted in exception handling blocks.
    /// If your exception handler does not differentiate between exceptions arising in different parts of the .NET model,
    /// target this base class.
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modelling")]
    [SuppressMessage("BriviNex.Interoperability", "CX1409:NewComVisibleInterface")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_Exception))]
    [Guid("3D3215C5-3253-4116-82C9-B4B2EA17A5C6")]
    [System.ComponentModel.Description("An exception in OPC-UA modelling.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public class UAModellingException : Exception
    {
        /// <summary>Default constructor.</summary>
        public UAModellingException()
        {
        }

        /// <summary>Constructor using parameters.</summary>
        /// <param name="message">
        /// Message.
        /// </param>
        public UAModellingException([LocalizationRequired(true)] [NotNull] string message)
            : base(message)
        {
            // The message is checked after the base constructor has already stored it, so a null
            // fails here rather than leaving an exception with no text.
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        /// <summary>Constructor using parameters.</summary>
        /// <param name="message">
        /// Message.
        /// </param>
        /// <param name="innerException">
        /// Inner exception that has caused this exception.
        /// </param>
        public UAModellingException([LocalizationRequired(true)] [NotNull] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // Only the message must be non-null; a null inner exception is allowed and simply
            // leaves InnerException empty.
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        /// <summary>Deserialization constructor.</summary>
        /// <param name="info">
        /// Serialization info.
        /// </param>
        /// <param name="context">
        /// Streaming context.
        /// </param>
        protected UAModellingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Used when the exception crosses a serialization boundary; the base constructor
            // restores the message and inner exception from the info.
            Contract.Requires<ArgumentNullException>(info != null, "info");
        }
    }
}
