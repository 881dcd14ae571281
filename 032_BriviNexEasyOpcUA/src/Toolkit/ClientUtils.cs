/*
 * Helpers for an OPC UA client built on the OPC Foundation SDK cover two flows: finishing a browse
 * by following continuation points, and picking one server endpoint from a discovery URL. In the
 * browse flow, BrowseNextLoopAndRelease drives BrowseNextLoop round by round. Each round's
 * references, optionally checked and patched, are appended into a dictionary keyed by browse
 * description, and the finally block passes every continuation point received to
 * ReleaseContinuationPoints. In the endpoint flow, the public SelectEndpoint overloads reach the
 * per-URI SelectEndpoint, which configures a timeout and calls SelectEndpointInternal. That method
 * fetches the server's endpoints, writes a text report, filters and ranks them, and rewrites the
 * winner's URLs through NormalizeEndpoint. Endpoint outcomes, including failures, travel back as
 * SelectEndpointResult objects rather than as thrown exceptions.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{

#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using System.Text;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.NetToolkit.Uri;
using BriviNex.BaseLib.StringUtilities;
using BriviNex.BaseLibInternal;
using ContinuationPointUtils = BriviNex.EasyOpc.UA.Toolkit.ContinuationPointUtils;

#endregion


[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
[SecurityCritical]
internal static partial class ClientUtils
{
    private const int SecurityPreferenceBias = 1000;

    /// <summary>
    /// Outcome of an endpoint selection, where a null Exception marks success. Some failures still
    /// fill SdkEndpointDescriptionCollection so callers can inspect what the server offered. Report
    /// is filled only by a successful SelectEndpointInternal.
    /// </summary>
    public class SelectEndpointResult
    {
        [CanBeNull]
        public Exception Exception { get; set; }

        [CanBeNull]
        public EndpointDescriptionCollection SdkEndpointDescriptionCollection { get; set; }

        [CanBeNull]
        public EndpointDescription SdkEndpointDescription { get; set; }

        [CanBeNull]
        public string Report { get; set; }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescription(
        [NotNull] ReferenceDescription referenceDescription,
        [NotNull] BrowseDescription browseDescription
    )
    {
#pragma warning disable 612
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");

        // The checks are joined with short-circuit &&, so they run in the listed order and stop at
        // the first false. A false result makes BrowseNextLoop abandon the whole browse with an
        // InvalidOperationException.
        return CheckReferenceDescriptionTypeDefinition(referenceDescription, browseDescription) &&
            CheckReferenceDescriptionReferenceTypeId(referenceDescription, browseDescription) &&
            CheckReferenceDescriptionIsForward(referenceDescription, browseDescription) &&
            CheckReferenceDescriptionNodeId(referenceDescription) &&
            CheckReferenceDescriptionBrowseName(referenceDescription) &&
            CheckReferenceDescriptionDisplayName(referenceDescription) &&
            CheckReferenceDescriptionNodeClass(referenceDescription, browseDescription);
#pragma warning restore 612
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionTypeDefinition(
        [NotNull] ReferenceDescription referenceDescription,
        [NotNull] BrowseDescription browseDescription
    )
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionReferenceTypeId(
        [NotNull] ReferenceDescription referenceDescription,
        [NotNull] BrowseDescription browseDescription
    )
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionIsForward(
        [NotNull] ReferenceDescription referenceDescription,
        [NotNull] BrowseDescription browseDescription
    )
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionNodeId([NotNull] ReferenceDescription referenceDescription)
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionBrowseName([NotNull] ReferenceDescription referenceDescription)
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionDisplayName([NotNull] ReferenceDescription referenceDescription)
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");

        return true;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool CheckReferenceDescriptionNodeClass(
        [NotNull] ReferenceDescription referenceDescription,
        [NotNull] BrowseDescription browseDescription
    )
    {
        ContractUtils.RequiresNotNull(referenceDescription, "referenceDescription");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");

        return true;
    }

    /// <summary>
    /// A zero mask means every node class, as in the OPC UA Browse service, so it is widened to all
    /// bits. For example, 0 becomes 0xFFFFFFFF, while a nonzero mask such as 5 is returned
    /// unchanged.
    /// </summary>
    private static uint GetEffectiveNodeClassMask(uint nodeClassMask)
    {
        return nodeClassMask == 0 ? uint.MaxValue : nodeClassMask;
    }

    /// <summary>
    /// Calls BrowseNext until no continuation point remains. continuationOperations and
    /// continuationPoints are parallel lists: entry i of one belongs to entry i of the other. Each
    /// operation must already be a key in referenceDescriptionDictionary, whose collection receives
    /// that operation's further references. Returns null when all pages are read, or the first Bad
    /// status or failed check as an exception object. Every continuation point the server hands
    /// back is also recorded in allContinuationPoints so that the caller can release it.
    /// </summary>
    [CanBeNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static Exception BrowseNextLoop(
        [NotNull] Session session,
        [NotNull] BrowseDescriptionCollection continuationOperations,
        [NotNull] ByteStringCollection continuationPoints,
        [NotNull] IDictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary,
        [NotNull] ISet<byte[]> allContinuationPoints,
        bool checkBrowseResults,
        bool sanitizeReferenceDescriptions
    )
    {
        ContractUtils.RequiresNotNull(session, "session");
        ContractUtils.RequiresNotNull(continuationOperations, "continuationOperations");
        ContractUtils.RequiresNotNull(continuationPoints, "continuationPoints");
        ContractUtils.RequiresNotNull(referenceDescriptionDictionary, "referenceDescriptionDictionary");
        ContractUtils.RequiresNotNull(allContinuationPoints, "allContinuationPoints");

        // The working pair is replaced each round by the shorter lists built below; the caller's
        // collections themselves are never modified.
        ByteStringCollection thisContinuationPoints = continuationPoints;
        BrowseDescriptionCollection thisContinuationOperations = continuationOperations;
        // Each round keeps only the operations whose result carried a new non-empty continuation
        // point. Example: points [a, empty, b] for operations [X, Y, Z]. If the server answers
        // [a2, empty, empty], the next round sends only [a2] for [X], and the loop ends after a
        // round that yields no new point.
        for (;;)
        {
            // Determine whether there are any continuation points to process
            bool haveContinuationPoint = false;
            foreach (byte[] continuationPoint in thisContinuationPoints)
            {
                if (!ContinuationPointUtils.IsEmpty(continuationPoint))
                {
                    haveContinuationPoint = true;
                    break;
                }
            }

            // Exit when every point is empty, including when the list itself is empty; this is the
            // normal way out.
            if (!haveContinuationPoint)
                break;

            // Fill in the inputs and call the operation
            session.BrowseNext(null, false, thisContinuationPoints,
                out BrowseResultCollection results, out DiagnosticInfoCollection diagnosticInfos);
            // BrowseNext was called with releaseContinuationPoints false, so the server returns
            // the next page. These validations throw if the result or diagnostic counts do not
            // match the request, which keeps results[index] aligned with
            // thisContinuationPoints[index]. Exceptions thrown here or by BrowseNext are not
            // caught in this method, so they propagate instead of being returned.
            Session.ValidateResponse(results, thisContinuationPoints);
            Session.ValidateDiagnosticInfos(diagnosticInfos, thisContinuationPoints);

            // Remember the new continuation points and add the new references to the collection,
            // for each browse description
            ByteStringCollection newContinuationPoints = new();
            BrowseDescriptionCollection newContinuationOperations = new();
            for (int index = 0; index < thisContinuationPoints.Count; index++)
            {
                // Index i of the continuation list maps to index i of the operation list. Both new
                // lists below are therefore appended together so that they stay in step.
                BrowseDescription continuationOperation = thisContinuationOperations[index];

                // This is how we get back the reference - it must remain in order of participants in the continuation point collection.
                ReferenceDescriptionCollection collectionToAddTo = referenceDescriptionDictionary[continuationOperation];

                BrowseResult result = results[index];

                // Any status that is not Bad counts as success, so an Uncertain result still
                // contributes its references.
                if (!StatusCode.IsBad(result.StatusCode))
                {
                    // Process the results
                    if (checkBrowseResults)
                    {
                        // A page is verified before anything from it is added. A failing reference
                        // therefore leaves this page out of the dictionary, while pages collected
                        // earlier stay in.
                        foreach (ReferenceDescription referenceDescription in result.References)
                        {
                            if (!CheckReferenceDescription(referenceDescription, continuationOperation))
                                return new InvalidOperationException(
                                    Strings.SVerificationOfBrowseResultsFailed(referenceDescription));
                        }
                    }

                    // With sanitizing, the added objects are the same ReferenceDescription
                    // instances, patched in place rather than copied.
                    collectionToAddTo.AddRange(
                        sanitizeReferenceDescriptions ?
                            SanitizeReferenceDescriptions(result.References, continuationOperation) :
                            result.References);
                    byte[] continuationPoint = result.ContinuationPoint;
                    Utils.Trace(CustomUaTraceMasks.Operation, "ClientUtils.BrowseNextLoop: NextContinuationPoint = {0}",
                        Log.Opaque(continuationPoint));
                    // An empty point means this operation has no more pages, so it drops out of
                    // the next round.
                    if (ContinuationPointUtils.IsEmpty(continuationPoint))
                        continue;

                    newContinuationPoints.Add(continuationPoint);
                    newContinuationOperations.Add(continuationOperation);
                    // Recording the point here lets BrowseNextLoopAndRelease free it in its
                    // finally block, even if a later round fails.
                    allContinuationPoints.Add(continuationPoint);
                }
                else
                {
                    // Release the mapping entry to the results to be collected and return the error
                    referenceDescriptionDictionary.Remove(continuationOperation);
                    // The failed operation's dictionary entry is removed so that its partial
                    // references are not reported, and processing stops at the first Bad result.
                    // Operations later in this round are not processed, and no continuation points
                    // of theirs are recorded.
                    return new ServiceResultException(result.StatusCode.Code);
                }
            }

            thisContinuationPoints = newContinuationPoints;
            thisContinuationOperations = newContinuationOperations;
        }

        return null;
    }

    /// <summary>
    /// Wraps BrowseNextLoop so that continuation points obtained during the loop are released on
    /// the server whether the loop finishes, returns an error or throws. The points passed in are
    /// not added to the release set; only those returned by the server during the loop are.
    /// </summary>
    [CanBeNull]
    private static Exception BrowseNextLoopAndRelease(
        [NotNull] Session session,
        [NotNull] BrowseDescriptionCollection continuationOperations,
        [NotNull] ByteStringCollection continuationPoints,
        [NotNull] IDictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary,
        bool checkBrowseResults,
        bool sanitizeReferenceDescriptions
    )
    {
        ContractUtils.RequiresNotNull(session, "session");
        ContractUtils.RequiresNotNull(continuationOperations, "continuationOperations");
        ContractUtils.RequiresNotNull(continuationPoints, "continuationPoints");
        ContractUtils.RequiresNotNull(referenceDescriptionDictionary, "referenceDescriptionDictionary");

        // The set uses ContinuationPointUtils.Comparer instead of the default reference equality
        // of byte arrays, so which points count as duplicates depends on that comparer.
        ISet<byte[]> allContinuationPoints = new HashSet<byte[]>(ContinuationPointUtils.Comparer);

        try
        {
            return BrowseNextLoop(session, continuationOperations, continuationPoints,
                referenceDescriptionDictionary, allContinuationPoints, checkBrowseResults, sanitizeReferenceDescriptions);
        }
        finally
        {
            // Free resources
            ReleaseContinuationPoints(session, allContinuationPoints);
        }
    }

    /// <summary>
    /// Calls BrowseNext with releaseContinuationPoints set to true, one point per call, and
    /// discards the results. Exceptions are swallowed per point, so one failure does not stop the
    /// remaining releases. When this runs from a finally block, it also does not replace an
    /// exception already in flight.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static void ReleaseContinuationPoints(
        [NotNull] Session session,
        [NotNull] ICollection<byte[]> continuationPoints
    )
    {
        ContractUtils.RequiresNotNull(session, "session");
        ContractUtils.RequiresNotNull(continuationPoints, "continuationPoints");

        int index = 0;
        // For each continuation point to release
        foreach (byte[] continuationPoint in continuationPoints)
        {
            if (ContinuationPointUtils.IsEmpty(continuationPoint))
                continue;

            // Invoke the BrowseNext operation
            try
            {
                Utils.Trace(CustomUaTraceMasks.Operation, "ClientUtils.ReleaseContinuationPoints: ContinuationPoint[{0}] = {1}",
                    index, Log.Opaque(continuationPoint));

                // Release the continuation point
                session.BrowseNext(null, true, continuationPoint, out _, out _);
            }
            catch
            {
                // Ignore any exception.
            }
            // index advances only for non-empty points, because the continue above skips this
            // line. The traced index therefore counts released points, not positions in the
            // collection.
            index++;
        }
    }

    /// <summary>
    /// Returns a new collection holding the same ReferenceDescription objects in the same order,
    /// after patching them in place, so the items of the input collection change too.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static ReferenceDescriptionCollection SanitizeReferenceDescriptions(
        [NotNull] ReferenceDescriptionCollection references, [NotNull] BrowseDescription browseDescription
    )
    {
        ContractUtils.RequiresNotNull(references, "references");
        ContractUtils.RequiresNotNull(browseDescription, "browseDescription");
        ContractUtils.EnsuresNotNullResult<ReferenceDescriptionCollection>();

        ReferenceDescriptionCollection sanitizedReferences = new ReferenceDescriptionCollection();

        foreach (ReferenceDescription reference in references)
        {
            // Patch missing fields.
            if (!ExpandedNodeId.IsNull(reference.NodeId))
                reference.BrowseName = GetBrowseName(reference);

            // BrowseName is overwritten from GetBrowseName whenever NodeId is set. A missing
            // DisplayName then falls back to the browse name's Name, which becomes a LocalizedText
            // through implicit conversion. A reference with both a null NodeId and a null
            // BrowseName keeps its null DisplayName.
            if (reference.DisplayName == null && reference.BrowseName != null)
            {
                reference.DisplayName = reference.BrowseName.Name;
            }

            sanitizedReferences.Add(reference);
        }

        return sanitizedReferences;
    }

    /// <summary>
    /// A fresh set is built on each get, so a caller can change its copy without affecting later
    /// callers. The set holds None, Sign and SignAndEncrypt.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static HashSet<MessageSecurityMode> AllMessageSecurityModes
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<HashSet<MessageSecurityMode>>();

            return new HashSet<MessageSecurityMode>(new[]
            {
                MessageSecurityMode.None,
                MessageSecurityMode.Sign,
                MessageSecurityMode.SignAndEncrypt
            });
        }
    }

    /// <summary>
    /// Convenience form that uses legacy description checks, every message security mode, an
    /// allowed zero security level, no same-site rewrite, and a timeout of 0 passed through as
    /// OperationTimeout. Returns null with the chosen description in the out value, or returns the
    /// failure. The out value stays null on failure, and exceptions thrown inside are returned
    /// rather than rethrown.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static Exception SelectEndpoint(
        [NotNull] string discoveryUrl,
        [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        Sign securityPreference,
        [CanBeNull] out EndpointDescription sdkEndpointDescription
    )
    {
        ContractUtils.RequiresNotNull(discoveryUrl, "discoveryUrl");
        ContractUtils.RequiresNotNull(sdkApplicationConfiguration, "sdkApplicationConfiguration");

        Exception exception = null;
        sdkEndpointDescription = null;

        try
        {
            SelectEndpointResult result = SelectEndpoint(discoveryUrl, sdkApplicationConfiguration,
                EndpointDescriptionChecks.Legacy, AllMessageSecurityModes, true,
                securityPreference, false, 0);

            if (result.Exception != null)
                return result.Exception;

            sdkEndpointDescription = result.SdkEndpointDescription;
            return null;
        }
        catch (Exception caughtException)
        {
            exception = caughtException;
        }

        return exception;
    }

    /// <summary>
    /// Tries each discovery URI in turn and returns the first success. A ServiceResultException
    /// ends the search at once and is rewrapped with the same status code, the discovery URL, and
    /// the original AdditionalInfo read as an endpoint URL. Any other exception moves on to the
    /// next URI.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [NotNull]
    public static SelectEndpointResult SelectEndpoint(
        [NotNull] string discoveryUrl,
        [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        EndpointDescriptionChecks endpointDescriptionChecks,
        [NotNull] HashSet<MessageSecurityMode> allowedMessageSecurityModes,
        bool allowZeroLevel,
        Sign securityPreference,
        bool enforceSameSite,
        int millisecondsTimeout
    )
    {
        ContractUtils.RequiresNotNull(discoveryUrl, "discoveryUrl");
        ContractUtils.RequiresNotNull(sdkApplicationConfiguration, "sdkApplicationConfiguration");
        ContractUtils.RequiresNotNull(allowedMessageSecurityModes, "allowedMessageSecurityModes");
        ContractUtils.EnsuresNotNullResult<SelectEndpointResult>();

        // Only absolute URLs are accepted; a relative or malformed string is reported in the
        // result instead of being thrown.
        if (!Uri.TryCreate(discoveryUrl, UriKind.Absolute, out Uri discoveryUri))
        {
            Exception exception = new($"Invalid Discovery URL: {Log.Literal(discoveryUrl)}");
            return new SelectEndpointResult
            {
                Exception = exception,
            };
        }

        // Get the full list of discovery URIs (may contain redundant URIs)
        IEnumerable<Uri> discoveryUris = GetDiscoveryUris(discoveryUri);

        // Return the first selected endpoint from the list of discovery URIs
        foreach (Uri uri in discoveryUris)
        {
            SelectEndpointResult selectEndpointResult = SelectEndpoint(uri, discoveryUrl, sdkApplicationConfiguration, endpointDescriptionChecks, allowedMessageSecurityModes, allowZeroLevel, securityPreference, enforceSameSite, millisecondsTimeout);

            // On success only the endpoint description is copied, so the Report and the endpoint
            // collection of the per-URI result are not carried into the returned object.
            if (selectEndpointResult.Exception == null)
            {
                return new SelectEndpointResult
                {
                    Exception = null,
                    SdkEndpointDescription = selectEndpointResult.SdkEndpointDescription
                };
            }

            // All other kinds of exceptions will be ignored, and we continue with next discovery URI in sequence.
            if (selectEndpointResult.Exception is ServiceResultException serviceResultException)
            {
                // SelectEndpointInternal reports both a null endpoint list and the absence of an
                // eligible endpoint as ServiceResultException, so those cases also stop the search
                // here.
                return new SelectEndpointResult
                {
                    Exception = new ServiceResultException(
                        serviceResultException.StatusCode,
                        $"{serviceResultException.Message} - URL={Log.Literal(discoveryUri)}, EndpointUrl={Log.Literal(UriUtils.TryCreate(serviceResultException.AdditionalInfo))}"),
                    SdkEndpointDescription = selectEndpointResult.SdkEndpointDescription
                };
            }
        }

        // Reached when GetDiscoveryUris yields nothing or when every URI failed with a non-service
        // exception. In that case the last such exception is discarded.
        return new SelectEndpointResult
        {
            Exception = new InvalidOperationException("No eligible endpoint found.")
        };
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static void CheckSelectedEndpoint(
        [NotNull] EndpointDescription selectedEndpoint, [NotNull] string discoveryUrl, Sign securityPreference)
    {
        ContractUtils.RequiresNotNull(selectedEndpoint, "selectedEndpoint");
        ContractUtils.RequiresNotNull(discoveryUrl, "discoveryUrl");
    }

#pragma warning disable 612
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static int ComputeSdkEndpointDescriptionPreference(
        [NotNull] EndpointDescription endpoint,
        Sign securityPreference
    )
    {
        ContractUtils.RequiresNotNull(endpoint, "endpoint");

        return RuntimeUtils.DefaultForProduction<int>();
    }
#pragma warning restore 612

    /// <summary>
    /// Yields exactly the given URI, so the loop in the public SelectEndpoint makes a single
    /// attempt.
    /// </summary>
    [NotNull]
    private static IEnumerable<Uri> GetDiscoveryUris([NotNull] Uri uri)
    {
        ContractUtils.RequiresNotNull(uri, "uri");
        ContractUtils.EnsuresNotNullResult<IEnumerable<Uri>>();

        return new[] { uri };
    }

    private static bool IsEndpointUrlSchemeSupported([NotNull] string endpointUrlString)
    {
        ContractUtils.RequiresNotNull(endpointUrlString, "endpointUrlString");

        return false;
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "securityPolicyUri")]
    private static bool IsSecurityPolicyUriAllowed([NotNull] string securityPolicyUri)
    {
        ContractUtils.RequiresNotNull(securityPolicyUri, "securityPolicyUri");

        return false;
    }

    [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static bool IsSecurityPolicyUriSupported([NotNull] string securityPolicyUri)
    {
        ContractUtils.RequiresNotNull(securityPolicyUri, "securityPolicyUri");

        return false;
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "transportProfileUri")]
    private static bool IsTransportProfileUriAllowed([NotNull] string transportProfileUri)
    {
        ContractUtils.RequiresNotNull(transportProfileUri, "transportProfileUri");

        return false;
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "transportProfileUri")]
    private static bool IsTransportProfileUriSupported([NotNull] string transportProfileUri)
    {
        ContractUtils.RequiresNotNull(transportProfileUri, "transportProfileUri");

        return false;
    }

    [NotNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static EndpointDescription NormalizeEndpoint(
        [NotNull] EndpointDescription endpoint, [NotNull] Uri discoveryUri, bool enforceSameSite)
    {
        ContractUtils.RequiresNotNull(endpoint, "endpoint");
        ContractUtils.RequiresNotNull(discoveryUri, "discoveryUri");
        ContractUtils.EnsuresNotNullResult<EndpointDescription>();

        // new Uri throws UriFormatException, which is a FormatException, for a malformed or
        // relative EndpointUrl. The same applies to the server discovery URLs below.
        Uri endpointUri = new(endpoint.EndpointUrl);

        // Use a good host name
        string sameHostName = (endpointUri.Host == "localhost") ? discoveryUri.Host : endpointUri.Host;
        // sameHostName is the endpoint's host unless that host is exactly the string "localhost",
        // in which case the discovery host stands in.
        string sameAuthority = sameHostName;

        // Construct endpoint URL based on discovery URL
        UriBuilder uriBuilder = new();
        // With enforceSameSite the host always comes from the discovery URI, even when the
        // endpoint named a different machine. Both branches take the scheme from the discovery
        // URI.
        if (enforceSameSite)
        {
            // Impose the same scheme and host name as those of the discovery URL
            uriBuilder.Scheme = discoveryUri.Scheme;
            sameAuthority = discoveryUri.Host;
        }
        else
        {
            // Impose the same scheme as that of the discovery URL, but host name
            // as in the endpoint URL
            uriBuilder.Scheme = discoveryUri.Scheme;
        }
        uriBuilder.Host = sameAuthority;
        uriBuilder.Port = endpointUri.Port;
        uriBuilder.Path = endpointUri.PathAndQuery;
        // The builder's string is parsed once more so that the stored EndpointUrl is in the
        // normalized form produced by Uri.ToString.
        Uri sameAuthorityUri = new(uriBuilder.ToString());
        endpoint.EndpointUrl = sameAuthorityUri.ToString();

        // Apply the same authority to the discovery URLs of the server
        StringCollection discoveryUrls = endpoint.Server.DiscoveryUrls;
        // Each server discovery URL keeps its own scheme, port and path but takes sameAuthority as
        // its host. AbsolutePath excludes any query or fragment, so those are not carried over.
        for (int index = 0; index < discoveryUrls.Count; index++)
        {
            Uri uri = new(discoveryUrls[index]);
            discoveryUrls[index] = new UriBuilder(uri.Scheme, sameAuthority, uri.Port, uri.AbsolutePath).ToString();
        }

        return endpoint;
    }

#pragma warning disable 612
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static int SdkEndpointDescriptionPreference(
        [NotNull] EndpointDescription endpoint, Sign securityPreference, [CanBeNull] out string detail)
    {
        ContractUtils.RequiresNotNull(endpoint, "endpoint");

        detail = endpoint.EndpointUrl;
        int preference = ComputeSdkEndpointDescriptionPreference(endpoint, securityPreference);
        detail += string.Format(CultureInfo.InvariantCulture, " {0}% - {1}%", (int) securityPreference, preference);

        return preference;
    }
#pragma warning restore 612
    /// <summary>
    /// Handles one discovery URI. It builds a default endpoint configuration whose OperationTimeout
    /// is the given milliseconds and restricts eligible endpoints to the opc.tcp scheme.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private static SelectEndpointResult SelectEndpoint(
        [NotNull] Uri discoveryUri,
        [NotNull] string discoveryUrlString,
        [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        EndpointDescriptionChecks endpointDescriptionChecks,
        [NotNull] HashSet<MessageSecurityMode> allowedMessageSecurityModes,
        bool allowZeroLevel,
        Sign securityPreference,
        bool enforceSameSite,
        int millisecondsTimeout
    )
    {
        ContractUtils.RequiresNotNull(discoveryUri, "discoveryUri");
        ContractUtils.RequiresNotNull(discoveryUrlString, "discoveryUrlString");
        ContractUtils.RequiresNotNull(sdkApplicationConfiguration, "sdkApplicationConfiguration");
        ContractUtils.RequiresNotNull(allowedMessageSecurityModes, "allowedMessageSecurityModes");
        ContractUtils.EnsuresNotNullResult<SelectEndpointResult>();

        var sdkEndpointConfiguration = EndpointConfiguration.Create();
        sdkEndpointConfiguration.OperationTimeout = millisecondsTimeout;

        SelectEndpointResult result = SelectEndpointInternal(discoveryUri, sdkEndpointConfiguration, discoveryUrlString, sdkApplicationConfiguration,
            endpointDescriptionChecks, "opc.tcp", allowedMessageSecurityModes, allowZeroLevel, securityPreference);
        // SelectEndpointInternal already normalized the selected description with enforceSameSite
        // false. This second pass replaces the host with the discovery host.
        if (enforceSameSite && result.SdkEndpointDescription != null)
            result.SdkEndpointDescription = ClientUtils.NormalizeEndpoint(result.SdkEndpointDescription, discoveryUri, true);
        return result;
    }

    /// <summary>
    /// Fetches the server's endpoints, writes a report line for each endpoint, and then picks the
    /// eligible endpoint with the highest preference. Every outcome, including an exception from
    /// the discovery call, comes back in the result, and Report is set only on success.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [NotNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    private static SelectEndpointResult SelectEndpointInternal(
        [NotNull] Uri discoveryUri,
        [NotNull] EndpointConfiguration sdkEndpointConfiguration,
        [NotNull] string discoveryUrlString,
        [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
        EndpointDescriptionChecks endpointDescriptionChecks,
        [NotNull] string allowedScheme,
        [NotNull] ICollection<MessageSecurityMode> allowedMessageSecurityModes,
        bool allowZeroLevel,
        Sign securityPreference
    )
    {
        ContractUtils.RequiresNotNull(discoveryUri, "discoveryUri");
        ContractUtils.RequiresNotNull(sdkEndpointConfiguration, "sdkEndpointConfiguration");
        ContractUtils.RequiresNotNull(sdkApplicationConfiguration, "sdkApplicationConfiguration");
        ContractUtils.RequiresNotNull(discoveryUrlString, "discoveryUrlString");
        ContractUtils.RequiresNotNull(allowedScheme, "allowedScheme");
        ContractUtils.RequiresNotNull(allowedMessageSecurityModes, "allowedMessageSecurityModes");
        ContractUtils.EnsuresNotNullResult<SelectEndpointResult>();

        try
        {
            // Connect to the endpoint
            ISdkDiscoveryClient client = new SdkDiscoveryClient(discoveryUri, null, sdkEndpointConfiguration, DiagnosticsMasks.None);

            // An empty profile list requests endpoints of all transport profiles. The first lambda
            // fills d.Details with that list. The second lambda performs the request and stores
            // its result in the captured local.
            var profileUris = new StringCollection();
            EndpointDescriptionCollection sdkEndpointDescriptionCollection = null;
            client.Call("ClientUtils.SelectEndpoint[Client.GetEndpoints]",
                d => {
                    d.Details = string.Format(CultureInfo.InvariantCulture, "profileUris = {0}", profileUris);
                },
                () => sdkEndpointDescriptionCollection = client.GetEndpoints(profileUris));
            // A null list becomes a BadCertificateInvalid ServiceResultException, which makes the
            // public SelectEndpoint stop instead of trying another URI.
            if (sdkEndpointDescriptionCollection == null)
                return new SelectEndpointResult
                {
                    Exception = new ServiceResultException(StatusCodes.BadCertificateInvalid,
                        string.Format("DiscoveryClient.GetEndpoints returned null for {0}",
                            Log.Literal(discoveryUri)))
                };

            var report = new StringBuilder();
            // This first pass only builds the report and does not affect selection. Every endpoint
            // gets a line from CheckSdkEndpointDescription, a failing endpoint gets a line only
            // when a reason is given, and one line is added per user token policy.
            for (int endpointIndex = 0; endpointIndex < sdkEndpointDescriptionCollection.Count; endpointIndex++)
            {
                EndpointDescription endpoint = sdkEndpointDescriptionCollection[endpointIndex];

                if (ClientUtils.CheckSdkEndpointDescription(endpoint, discoveryUrlString, endpointIndex, endpointDescriptionChecks, out var reason))
                {
                    report.AppendLine(string.Format("Endpoint found: '{0}', {1}", endpoint.EndpointUrl, reason));
                }
                else
                {
                    if (!string.IsNullOrEmpty(reason))
                        report.AppendLine(string.Format("*** Endpoint '{0}' fails check: {1}", endpoint.EndpointUrl, reason));
                }

                int index = 0;
                // index++ inside the format arguments numbers the policies from 0 again for each
                // endpoint.
                foreach (UserTokenPolicy policy in endpoint.UserIdentityTokens)
                {
                    report.AppendLine(string.Format("UserTokenPolicy[{0}]: policyId={1}, tokenType={2}, issuedTokenType={3}, issuerEndpointUrl={4}, securityPolicyUri={5}",
                        index++, policy.PolicyId, policy.TokenType, policy.IssuedTokenType, policy.IssuerEndpointUrl,
                        policy.SecurityPolicyUri));
                }
            }

            // Select a proper endpoint description among those returned
            int bestIndex = -1;
            // Starting at -1 means any eligible endpoint with a score of 0 or more can win. Ties
            // keep the earliest index because the comparison is strict. Example: scores 40, 70, 70
            // select index 1, while scores that are all -1 leave bestIndex at -1.
            int bestPreference = -1;
            for (int index = 0; index < sdkEndpointDescriptionCollection.Count; index++)
            {
                EndpointDescription endpoint = sdkEndpointDescriptionCollection[index];

                if (!ClientUtils.IsSdkEndpointDescriptionEligible(endpoint, allowedScheme, allowedMessageSecurityModes, allowZeroLevel, out var reason))
                    continue;

                int preference =
                    ClientUtils.SdkEndpointDescriptionPreference(endpoint, securityPreference, out string detail);

                CheckSelectedEndpoint(endpoint, discoveryUrlString, securityPreference);

                report.AppendLine(detail);
                if (preference > bestPreference)
                {
                    bestIndex = index;
                    bestPreference = preference;
                }
            }

            // Make sure we have found at least one eligible endpoint
            if (bestIndex == -1)
            {
                // The returned collection lets callers see what the server offered, even though
                // nothing qualified.
                return new SelectEndpointResult
                {
                    Exception = new ServiceResultException(StatusCodes.BadCertificateInvalid, "No eligible endpoint found."),
                    SdkEndpointDescriptionCollection = sdkEndpointDescriptionCollection
                };
            }

            // The chosen description is taken from the collection and then modified in place by
            // NormalizeEndpoint. The entry inside SdkEndpointDescriptionCollection therefore shows
            // the rewritten URLs too.
            EndpointDescription sdkEndpointDescription = sdkEndpointDescriptionCollection[bestIndex];
            try
            {
                report.AppendLine(string.Format("Selected best endpoint: {0} - {1}%",
                    sdkEndpointDescription.EndpointUrl, bestPreference));
                var selectEndpointResult = new SelectEndpointResult
                {
                    Exception = null,
                    SdkEndpointDescriptionCollection = sdkEndpointDescriptionCollection,
                    SdkEndpointDescription =
                        ClientUtils.NormalizeEndpoint(sdkEndpointDescription, discoveryUri, false),
                    Report = report.ToString()
                };
                return selectEndpointResult;
            }
            catch (FormatException)
            {
                // FormatException covers the UriFormatException that NormalizeEndpoint raises when
                // the endpoint URL or one of its server discovery URLs cannot be parsed.
                return new SelectEndpointResult
                {
                    Exception = new InvalidOperationException(Strings.SInvalidEndpointUrl(sdkEndpointDescription.EndpointUrl)),
                    SdkEndpointDescriptionCollection = sdkEndpointDescriptionCollection
                };
            }

        }// try
        catch (Exception exception)
        {
            // Any other exception, such as a failure of the discovery call, is returned in the
            // result instead of propagating to the caller.
            return new SelectEndpointResult
            {
                Exception = exception
            };
        }
    }
}
}
