namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua;

    #endregion

    /// <summary>
    /// Shim class for temporary access to OPC UA SDK internals.
    /// </summary>
    [SecurityCritical]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class ClientBaseShim : ClientBase
    {
        /// <summary>
        /// Constructed only to reach protected static helpers of the SDK client base.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        // ReSharper disable once SuggestBaseTypeForParameter
        public ClientBaseShim([NotNull]ITransportChannel channel)
            : base(channel)
        {
        }

        /// <summary>
        /// Performs basic validation of diagnostic infos returned in the response.
        /// </summary>
        /// <param name="response">The diagnostic info returned in the response.</param>
        /// <param name="request">The request.</param>
        /// <exception cref="ServiceResultException">Thrown if the response is invalid.</exception>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        public static void ValidateDiagnosticInfos(DiagnosticInfoCollection response, IList request)
        {
            // Delegates to the SDK's protected helper, which this shim exposes publicly.
            ClientBase.ValidateDiagnosticInfos(response, request);
        }

        /// <summary>
        /// Performs basic validation of the server response.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Version of <see cref="ValidateResponse(IList,IList,bool,bool)"/> with default arguments.
        /// </para>
        /// </remarks>
        /// <param name="response">The response list.</param>
        /// <param name="request">The request.</param>
        /// <exception cref="ServiceResultException">If the response is null or the count of items does not equal to the count of items in the request.</exception>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "request")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [ContractVerification(false)]
        public static void ValidateResponse(IList response, IList request)
        {
            ValidateResponse(response, request, false, false);
        }

        /// <summary>
        /// Performs basic validation of the server response.
        /// </summary>
        /// <param name="response">The response list.</param>
        /// <param name="request">The request list.</param>
        /// <param name="allowLessResponses">if set to <c>true</c>, the response may have fewer (but not zero) items than the request does.</param>
        /// <param name="allowMoreResponses">if set to <c>true</c>, the response may have more items than the request does.</param>
        /// <exception cref="ServiceResultException">Thrown if the response is invalid.</exception>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "request")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [ContractVerification(false)]
        public static void ValidateResponse(IList response, IList request,
            bool allowLessResponses, bool allowMoreResponses)
        {
            // Diagnostic info lists may legally be empty or shorter than the request, so they need
            // their own validation path.
            if (response is DiagnosticInfoCollection)
            {
                throw new ArgumentException("Must call ValidateDiagnosticInfos() for DiagnosticInfoCollections.", "response");
            }
            if (response == null)
            {
                // request is dereferenced in the message, so it must not be null even when
                // response is null.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError,
                    string.Format(CultureInfo.CurrentCulture, "The server returned a null response list (the request element count was {0}).", request.Count));
            }
            // Equal counts are always accepted, including both lists being empty.
            if (response.Count == request.Count)
            {
                return;
            }
            if (response.Count < request.Count)
            {
                // An empty response is rejected even when fewer responses are allowed; with a
                // request of 3, 2 responses pass but 0 do not.
                if (!allowLessResponses || (response.Count == 0))
                {
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError,
                        string.Format(CultureInfo.CurrentCulture, "The server returned a list with less elements ({0}) than expected ({1}).", response.Count, request.Count));
                }
                return;
            }
            // Reached only when the response is longer than the request; with 5 responses for 3
            // requests this throws unless allowMoreResponses is set.
            if (!allowMoreResponses)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError,
                    string.Format(CultureInfo.CurrentCulture, "The server returned a list with more elements ({0}) than expected ({1}).", response.Count, request.Count));
            }
        }
    }
}
