using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Exception in Model operation concerning model client.
    /// </summary>
    [SuppressMessage("BriviNex.Interoperability", "CX1409:NewComVisibleInterface")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_Exception))]
    [Guid("6B87C067-8FB0-4C92-B28E-CB253135EBAB")]
    [System.ComponentModel.Description("An exception arising in OPC-UA model client.")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public class UAModelClientException : Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UAModelClientException()
        {
        }

        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="message">Message.</param>
        public UAModelClientException([NotNull] [LocalizationRequired(true)] string message)
            : base(message)
        {
            // The base constructor runs first, so this check fires only after Exception has taken
            // the message.
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="innerException">Inner exception that has caused this exception.</param>
        public UAModelClientException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            // A null inner exception is allowed; only the message is required.
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected UAModelClientException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Needed because the class is marked Serializable; without this constructor a
            // deserialized instance could not be rebuilt.
            Contract.Requires<ArgumentNullException>(info != null, "info");
        }
    }
}
