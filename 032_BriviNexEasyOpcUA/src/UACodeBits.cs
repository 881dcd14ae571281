#region Using directives

using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Provides translation of symbolic name codebits.
/// </summary>
/// <remarks>
/// <para>
/// Some places of the library API use textual names of codebits, such as "Good" and "Bad".
/// </para>
/// <para>
/// Codebits are the 16 most significant bits of a status code, e.g., all Good results are 0x0000,
/// while all Bad ones are 0x8000. Uncertain results are 0x4000.
/// </para>
/// </remarks>
[ComVisible(false)]
public static partial class UACodeBits
{
    #region General

    /// <summary>All good results mask.</summary>
    public const int Good = unchecked((int) 0x00000000);

    /// <summary>All uncertain results mask.</summary>
    public const int Uncertain = unchecked((int) 0x00004000);

    /// <summary>All bad results mask.</summary>
    public const int Bad = unchecked((int) 0x00008000);

    #endregion

    #region Generic status codes

    /// <summary>Generic STATUS_UNEXPECTED_ERROR status code.</summary>
    public const int BadUnexpectedError = unchecked((int) 0x00008001);

    /// <summary>Generic STATUS_INTERNAL_ERROR status code.</summary>
    public const int BadInternalError = unchecked((int) 0x00008002);

    /// <summary>Generic STATUS_OUT_OF_MEMORY status code.</summary>
    public const int BadOutOfMemory = unchecked((int) 0x00008003);

    /// <summary>Generic STATUS_RESOURCE_UNAVAILABLE status code.</summary>
    public const int BadResourceUnavailable = unchecked((int) 0x00008004);

    /// <summary>Generic STATUS_COMMUNICATION_ERROR status code.</summary>
    public const int BadCommunicationError = unchecked((int) 0x00008005);

    /// <summary>Generic STATUS_ENCODING_ERROR status code.</summary>
    public const int BadEncodingError = unchecked((int) 0x00008006);
    
    /// <summary>Generic STATUS_DECODING_ERROR status code.</summary>
    public const int BadDecodingError = unchecked((int) 0x00008007);
    
    /// <summary>Generic STATUS_ENCODING_LIMITS_EXCEEDED status code.</summary>
    public const int BadEncodingLimitsExceeded = unchecked((int) 0x00008008);

    /// <summary>Generic BAD_REQUEST_TOO_LARGE status code.</summary>
    public const int BadRequestTooLarge = unchecked((int) 0x000080B8);

    /// <summary>Generic BAD_RESPONSE_TOO_LARGE status code.</summary>
    public const int BadResponseTooLarge = unchecked((int) 0x000080B9);

    /// <summary>Generic STATUS_UNKNOWN_RESPONSE status code.</summary>
    public const int BadUnknownResponse = unchecked((int) 0x00008009);

    /// <summary>Generic STATUS_TIMEOUT status code.</summary>
    public const int BadTimeout = unchecked((int) 0x0000800A);

    /// <summary>Generic STATUS_SERVICE_UNSUPPORTED status code.</summary>
    public const int BadServiceUnsupported = unchecked((int) 0x0000800B);

    /// <summary>Generic STATUS_SHUTDOWN status code.</summary>
    public const int BadShutdown = unchecked((int) 0x0000800C);

    /// <summary>Generic STATUS_SERVER_NOT_CONNECTED status code.</summary>
    public const int BadServerNotConnected = unchecked((int) 0x0000800D);
    
    /// <summary>Generic STATUS_SERVER_HALTED status code.</summary>
    public const int BadServerHalted = unchecked((int) 0x0000800E);

    /// <summary>Generic STATUS_NOTHING_TO_DO status code.</summary>
    public const int BadNothingToDo = unchecked((int) 0x0000800F);

    /// <summary>Generic STATUS_TOO_MANY_OPERATIONS status code.</summary>
    public const int BadTooManyOperations = unchecked((int) 0x00008010);

    /// <summary>Generic STATUS_DATATYPE_UNKNOWN status code.</summary>
    public const int BadDataTypeIdUnknown = unchecked((int) 0x00008011);

    /// <summary>Generic STATUS_CERTIFICATE_INVALID status code.</summary>
    public const int BadCertificateInvalid = unchecked((int) 0x00008012);

    /// <summary>Generic securityChecks status code.</summary>
    public const int BadSecurityChecksFailed = unchecked((int) 0x00008013);

    /// <summary>Generic STATUS_CERTIFICATE_TIME_INVALID status code.</summary>
    public const int BadCertificateTimeInvalid = unchecked((int) 0x00008014);

    /// <summary>Generic STATUS_CERTIFICATE_ISSUER_TIME_INVALID status code.</summary>
    public const int BadCertificateIssuerTimeInvalid = unchecked((int) 0x00008015);

    /// <summary>Generic STATUS_CERTIFICATE_HOST_INVALID status code.</summary>
    public const int BadCertificateHostNameInvalid = unchecked((int) 0x00008016);
    
    /// <summary>Generic certificateUriInvalid status code.</summary>
    public const int BadCertificateUriInvalid = unchecked((int) 0x00008017);

    /// <summary>Generic STATUS_CERTIFICATE_USE_NOT_ALLOWED status code.</summary>
    public const int BadCertificateUseNotAllowed = unchecked((int) 0x00008018);

    /// <summary>Generic status code.</summary>
    public const int BadCertificateIssuerUseNotAllowed = unchecked((int) 0x00008019);

    /// <summary>Generic STATUS_CERTIFICATE_UNTRUSTED status code.</summary>
    public const int BadCertificateUntrusted = unchecked((int) 0x0000801A);

    /// <summary>Generic certificateRevocationUnknown status code.</summary>
    public const int BadCertificateRevocationUnknown = unchecked((int) 0x0000801B);

    /// <summary>Generic status code.</summary>
    public const int BadCertificateIssuerRevocationUnknown = unchecked((int) 0x0000801C);

    /// <summary>Generic STATUS_CERTIFICATE_REVOKED status code.</summary>
    public const int BadCertificateRevoked = unchecked((int) 0x0000801D);

    /// <summary>Generic status code.</summary>
    public const int BadCertificateIssuerRevoked = unchecked((int) 0x0000801E);
    
    /// <summary>Generic STATUS_USER_ACCESS_DENIED status code.</summary>
    public const int BadUserAccessDenied = unchecked((int) 0x0000801F);

    /// <summary>Generic userTokenInvalid status code.</summary>
    public const int BadIdentityTokenInvalid = unchecked((int) 0x00008020);
    
    /// <summary>Generic userTokenRejected status code.</summary>
    public const int BadIdentityTokenRejected = unchecked((int) 0x00008021);

    /// <summary>Generic secureChannelIdInvalid status code.</summary>
    public const int BadSecureChannelIdInvalid = unchecked((int) 0x00008022);

    /// <summary>Generic STATUS_INVALID_TIMESTAMP status code.</summary>
    public const int BadInvalidTimestamp = unchecked((int) 0x00008023);
    
    /// <summary>Generic STATUS_NONCE_INVALID status code.</summary>
    public const int BadNonceInvalid = unchecked((int) 0x00008024);
    
    /// <summary>Generic sessionIdInvalid status code.</summary>
    public const int BadSessionIdInvalid = unchecked((int) 0x00008025);

    /// <summary>Generic STATUS_SESSION_CLOSED status code.</summary>
    public const int BadSessionClosed = unchecked((int) 0x00008026);
    
    /// <summary>Generic sessionNotActivated status code.</summary>
    public const int BadSessionNotActivated = unchecked((int) 0x00008027);

    /// <summary>Generic status code.</summary>
    public const int BadSubscriptionIdInvalid = unchecked((int) 0x00008028);

    /// <summary>Generic requestHeaderInvalid status code.</summary>
    public const int BadRequestHeaderInvalid = unchecked((int) 0x0000802A);
    
    /// <summary>Generic STATUS_TIMESTAMPS_TO_RETURN_INVALID status code.</summary>
    public const int BadTimestampsToReturnInvalid = unchecked((int) 0x0000802B);

    /// <summary>Generic STATUS_REQUEST_CANCELLED_BY_CLIENT status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public const int BadRequestCancelledByClient = unchecked((int) 0x0000802C);

    /// <summary>Generic STATUS_GOOD_SUBSCRIPTION_TRANSFERRED status code.</summary>
    public const int GoodSubscriptionTransferred = unchecked((int) 0x0000002D);
    
    /// <summary>Generic STATUS_GOOD_COMPLETES_ASYNCHRONOUSLY status code.</summary>
    public const int GoodCompletesAsynchronously = unchecked((int) 0x0000002E);
    
    /// <summary>Generic STATUS_GOOD_OVERLOAD status code.</summary>
    public const int GoodOverload = unchecked((int) 0x0000002F);
    
    /// <summary>Generic STATUS_GOOD_CLAMPED status code.</summary>
    public const int GoodClamped = unchecked((int) 0x00000030);

    /// <summary>Generic STATUS_BAD_NO_COMMUNICATION status code.</summary>
    public const int BadNoCommunication = unchecked((int) 0x00008031);

    /// <summary>Generic STATUS_BAD_WAITING_FOR_INITIAL_DATA status code.</summary>
    public const int BadWaitingForInitialData = unchecked((int) 0x00008032);

    /// <summary>Generic STATUS_BAD_NODE_ID_INVALID status code.</summary>
    public const int BadNodeIdInvalid = unchecked((int) 0x00008033);
    
    /// <summary>Generic STATUS_BAD_NODE_ID_UNKNOWN status code.</summary>
    public const int BadNodeIdUnknown = unchecked((int) 0x00008034);

    /// <summary>Generic status code.</summary>
    public const int BadAttributeIdInvalid = unchecked((int) 0x00008035);

    /// <summary>Generic status code.</summary>
    public const int BadIndexRangeInvalid = unchecked((int) 0x00008036);
    
    /// <summary>Generic status code.</summary>
    public const int BadIndexRangeNoData = unchecked((int) 0x00008037);

    /// <summary>Generic status code.</summary>
    public const int BadDataEncodingInvalid = unchecked((int) 0x00008038);

    /// <summary>Generic status code.</summary>
    public const int BadDataEncodingUnsupported = unchecked((int) 0x00008039);

    /// <summary>Generic STATUS_BAD_NOT_READABLE status code.</summary>
    public const int BadNotReadable = unchecked((int) 0x0000803A);

    /// <summary>Generic STATUS_BAD_NOT_WRITABLE status code.</summary>
    public const int BadNotWritable = unchecked((int) 0x0000803B);
    
    /// <summary>Generic STATUS_BAD_OUT_OF_RANGE status code.</summary>
    public const int BadOutOfRange = unchecked((int) 0x0000803C);

    /// <summary>Generic STATUS_BAD_NOT_SUPPORTED status code.</summary>
    public const int BadNotSupported = unchecked((int) 0x0000803D);

    /// <summary>Generic STATUS_BAD_NOT_FOUND status code.</summary>
    public const int BadNotFound = unchecked((int) 0x0000803E);

    /// <summary>Generic status code.</summary>
    public const int BadObjectDeleted = unchecked((int) 0x0000803F);
    
    /// <summary>Generic status code.</summary>
    public const int BadNotImplemented = unchecked((int) 0x00008040);
    
    /// <summary>Generic STATUS_BAD_MONITORING_MODE_INVALID status code.</summary>
    public const int BadMonitoringModeInvalid = unchecked((int) 0x00008041);
    
    /// <summary>Generic STATUS_BAD_MONITORED_ITEM_ID_INVALID status code.</summary>
    public const int BadMonitoredItemIdInvalid = unchecked((int) 0x00008042);

    /// <summary>Generic STATUS_BAD_MONITORED_ITEM_FILTER_INVALID status code.</summary>
    public const int BadMonitoredItemFilterInvalid = unchecked((int) 0x00008043);

    /// <summary>Generic STATUS_BAD_MONITORED_ITEM_FILTER_UNSUPPORTED status code.</summary>
    public const int BadMonitoredItemFilterUnsupported = unchecked((int) 0x00008044);

    /// <summary>Generic STATUS_BAD_FILTER_NOT_ALLOWED status code.</summary>
    public const int BadFilterNotAllowed = unchecked((int) 0x00008045);

    /// <summary>Generic STATUS_BAD_STRUCTURE_MISSING status code.</summary>
    public const int BadStructureMissing = unchecked((int) 0x00008046);

    /// <summary>Generic STATUS_BAD_EVENT_FILTER_INVALID status code.</summary>
    public const int BadEventFilterInvalid = unchecked((int) 0x00008047);

    /// <summary>Generic status code.</summary>
    public const int BadContentFilterInvalid = unchecked((int) 0x00008048);

    /// <summary>Generic status code.</summary>
    public const int BadFilterOperatorInvalid = unchecked((int) 0x000080C1);

    /// <summary>Generic status code.</summary>
    public const int BadFilterOperatorUnsupported = unchecked((int) 0x000080C2);

    /// <summary>Generic status code.</summary>
    public const int BadFilterOperandCountMismatch = unchecked((int) 0x000080C3);

    /// <summary>Generic status code.</summary>
    public const int BadFilterOperandInvalid = unchecked((int) 0x00008049);

    /// <summary>Generic status code.</summary>
    public const int BadFilterElementInvalid = unchecked((int) 0x000080C4);

    /// <summary>Generic status code.</summary>
    public const int BadFilterLiteralInvalid = unchecked((int) 0x000080C5);

    /// <summary>Generic status code.</summary>
    public const int BadContinuationPointInvalid = unchecked((int) 0x0000804A);
    
    /// <summary>Generic status code.</summary>
    public const int BadNoContinuationPoints = unchecked((int) 0x0000804B);

    /// <summary>Generic status code.</summary>
    public const int BadReferenceTypeIdInvalid = unchecked((int) 0x0000804C);

    /// <summary>Generic status code.</summary>
    public const int BadBrowseDirectionInvalid = unchecked((int) 0x0000804D);

    /// <summary>Generic status code.</summary>
    public const int BadNodeNotInView = unchecked((int) 0x0000804E);

    /// <summary>Generic STATUS_BAD_SERVER_URI_INVALID status code.</summary>
    public const int BadServerUriInvalid = unchecked((int) 0x0000804F);

    /// <summary>Generic STATUS_BAD_SERVER_NAME_MISSING status code.</summary>
    public const int BadServerNameMissing = unchecked((int) 0x00008050);

    /// <summary>Generic STATUS_BAD_DISCOVERY_URL_MISSING status code.</summary>
    public const int BadDiscoveryUrlMissing = unchecked((int) 0x00008051);

    /// <summary>Generic badSempahorefileMissing status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public const int BadSempahoreFileMissing = unchecked((int) 0x00008052);

    /// <summary>Generic requestTypeInvalid status code.</summary>
    public const int BadRequestTypeInvalid = unchecked((int) 0x00008053);

    /// <summary>Generic STATUS_SECURITY_MODE_REJECTED status code.</summary>
    public const int BadSecurityModeRejected = unchecked((int) 0x00008054);

    /// <summary>Generic STATUS_SECURITY_POLICY_REJECTED status code.</summary>
    public const int BadSecurityPolicyRejected = unchecked((int) 0x00008055);

    /// <summary>Generic status code.</summary>
    public const int BadTooManySessions = unchecked((int) 0x00008056);

    /// <summary>Generic status code.</summary>
    public const int BadUserSignatureInvalid = unchecked((int) 0x00008057);

    /// <summary>Generic status code.</summary>
    public const int BadApplicationSignatureInvalid = unchecked((int) 0x00008058);

    /// <summary>Generic status code.</summary>
    public const int BadNoValidCertificates = unchecked((int) 0x00008059);

    /// <summary>Generic status code.</summary>
    public const int BadIdentityChangeNotSupported = unchecked((int) 0x000080C6);

    /// <summary>Generic status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public const int BadRequestCancelledByRequest = unchecked((int) 0x0000805A);

    /// <summary>Generic status code.</summary>
    public const int BadParentNodeIdInvalid = unchecked((int) 0x0000805B);

    /// <summary>Generic status code.</summary>
    public const int BadReferenceNotAllowed = unchecked((int) 0x0000805C);

    /// <summary>Generic status code.</summary>
    public const int BadNodeIdRejected = unchecked((int) 0x0000805D);

    /// <summary>Generic BadNodeIdExists status code.</summary>
    public const int BadNodeIdExists = unchecked((int) 0x0000805E);

    /// <summary>Generic status code.</summary>
    public const int BadNodeClassInvalid = unchecked((int) 0x0000805F);

    /// <summary>Generic status code.</summary>
    public const int BadBrowseNameInvalid = unchecked((int) 0x00008060);

    /// <summary>Generic BadBrowseNameDuplicated status code.</summary>
    public const int BadBrowseNameDuplicated = unchecked((int) 0x00008061);

    /// <summary>Generic status code.</summary>
    public const int BadNodeAttributesInvalid = unchecked((int) 0x00008062);

    /// <summary>Generic status code.</summary>
    public const int BadTypeDefinitionInvalid = unchecked((int) 0x00008063);

    /// <summary>Generic status code.</summary>
    public const int BadSourceNodeIdInvalid = unchecked((int) 0x00008064);
    
    /// <summary>Generic status code.</summary>
    public const int BadTargetNodeIdInvalid = unchecked((int) 0x00008065);

    /// <summary>Generic STATUS_BAD_DUPLICATE_REFERENCE_NOT_ALLOWED status code.</summary>
    public const int BadDuplicateReferenceNotAllowed = unchecked((int) 0x00008066);

    /// <summary>Generic status code.</summary>
    public const int BadInvalidSelfReference = unchecked((int) 0x00008067);
    
    /// <summary>Generic status code.</summary>
    public const int BadReferenceLocalOnly = unchecked((int) 0x00008068);

    /// <summary>Generic status code.</summary>
    public const int BadNoDeleteRights = unchecked((int) 0x00008069);

    /// <summary>Generic STATUS_UNCERTAIN_REFERENCE_NOT_DELETED status code.</summary>
    public const int UncertainReferenceNotDeleted = unchecked((int) 0x000040BC);

    /// <summary>Generic status code.</summary>
    public const int BadServerIndexInvalid = unchecked((int) 0x0000806A);

    /// <summary>Generic STATUS_BAD_VIEW_ID_UNKNOWN status code.</summary>
    public const int BadViewIdUnknown = unchecked((int) 0x0000806B);

    /// <summary>Generic status code.</summary>
    public const int BadViewTimestampInvalid = unchecked((int) 0x000080C9);

    /// <summary>Generic status code.</summary>
    public const int BadViewParameterMismatch = unchecked((int) 0x000080CA);

    /// <summary>Generic status code.</summary>
    public const int BadViewVersionInvalid = unchecked((int) 0x000080CB);

    /// <summary>Generic status code.</summary>
    public const int UncertainNotAllNodesAvailable = unchecked((int) 0x000040C0);

    /// <summary>Generic status code.</summary>
    public const int GoodResultsMayBeIncomplete = unchecked((int) 0x000000BA);

    /// <summary>Generic status code.</summary>
    public const int BadNotTypeDefinition = unchecked((int) 0x000080C8);

    /// <summary>Generic STATUS_UNCERTAIN_REFERENCE_OUT_OF_SERVER status code.</summary>
    public const int UncertainReferenceOutOfServer = unchecked((int) 0x0000406C);

    /// <summary>Generic STATUS_BAD_TOO_MANY_MATCHES status code.</summary>
    public const int BadTooManyMatches = unchecked((int) 0x0000806D);

    /// <summary>Generic STATUS_BAD_QUERY_TOO_COMPLEX status code.</summary>
    public const int BadQueryTooComplex = unchecked((int) 0x0000806E);

    /// <summary>Generic STATUS_BAD_NO_MATCH status code.</summary>
    public const int BadNoMatch = unchecked((int) 0x0000806F);

    /// <summary>Generic STATUS_BAD_MAX_AGE_INVALID status code.</summary>
    public const int BadMaxAgeInvalid = unchecked((int) 0x00008070);

    /// <summary>Generic status code.</summary>
    public const int BadHistoryOperationInvalid = unchecked((int) 0x00008071);

    /// <summary>Generic BadHistoryOperationUnsupported status code.</summary>
    public const int BadHistoryOperationUnsupported = unchecked((int) 0x00008072);

    /// <summary>Generic status code.</summary>
    public const int BadInvalidTimestampArgument = unchecked((int) 0x000080BD);

    /// <summary>Generic status code.</summary>
    public const int BadWriteNotSupported = unchecked((int) 0x00008073);

    /// <summary>Generic STATUS_BAD_TYPE_MISMATCH status code.</summary>
    public const int BadTypeMismatch = unchecked((int) 0x00008074);

    /// <summary>Generic STATUS_BAD_METHOD_INVALID status code.</summary>
    public const int BadMethodInvalid = unchecked((int) 0x00008075);

    /// <summary>Generic STATUS_BAD_ARGUMENTS_MISSING status code.</summary>
    public const int BadArgumentsMissing = unchecked((int) 0x00008076);

    /// <summary>Generic status code.</summary>
    public const int BadTooManySubscriptions = unchecked((int) 0x00008077);

    /// <summary>Generic status code.</summary>
    public const int BadTooManyPublishRequests = unchecked((int) 0x00008078);

    /// <summary>Generic status code.</summary>
    public const int BadNoSubscription = unchecked((int) 0x00008079);

    /// <summary>Generic status code.</summary>
    public const int BadSequenceNumberUnknown = unchecked((int) 0x0000807A);

    /// <summary>Generic status code.</summary>
    public const int BadMessageNotAvailable = unchecked((int) 0x0000807B);

    /// <summary>Generic status code.</summary>
    public const int BadInsufficientClientProfile = unchecked((int) 0x0000807C);

    /// <summary>Generic status code.</summary>
    public const int BadStateNotActive = unchecked((int) 0x000080BF);

    /// <summary>Generic status code.</summary>
    public const int BadTcpServerTooBusy = unchecked((int) 0x0000807D);

    /// <summary>Generic status code.</summary>
    public const int BadTcpMessageTypeInvalid = unchecked((int) 0x0000807E);

    /// <summary>Generic tcpSecureChannelUnknown status code.</summary>
    public const int BadTcpSecureChannelUnknown = unchecked((int) 0x0000807F);

    /// <summary>Generic status code.</summary>
    public const int BadTcpMessageTooLarge = unchecked((int) 0x00008080);

    /// <summary>Generic status code.</summary>
    public const int BadTcpNotEnoughResources = unchecked((int) 0x00008081);

    /// <summary>Generic status code.</summary>
    public const int BadTcpInternalError = unchecked((int) 0x00008082);

    /// <summary>Generic status code.</summary>
    public const int BadTcpEndpointUrlInvalid = unchecked((int) 0x00008083);

    /// <summary>Generic status code.</summary>
    public const int BadRequestInterrupted = unchecked((int) 0x00008084);

    /// <summary>Generic STATUS_BAD_TIMEOUT status code.</summary>
    public const int BadRequestTimeout = unchecked((int) 0x00008085);

    /// <summary>Generic status code.</summary>
    public const int BadSecureChannelClosed = unchecked((int) 0x00008086);

    /// <summary>Generic status code.</summary>
    public const int BadSecureChannelTokenUnknown = unchecked((int) 0x00008087);

    /// <summary>Generic status code.</summary>
    public const int BadSequenceNumberInvalid = unchecked((int) 0x00008088);

    /// <summary>Generic status code.</summary>
    public const int BadProtocolVersionUnsupported = unchecked((int) 0x000080BE);

    /// <summary>Generic STATUS_BAD_CONFIGURATION_ERROR status code.</summary>
    public const int BadConfigurationError = unchecked((int) 0x00008089);

    /// <summary>Generic status code.</summary>
    public const int BadNotConnected = unchecked((int) 0x0000808A);

    /// <summary>Generic status code.</summary>
    public const int BadDeviceFailure = unchecked((int) 0x0000808B);

    /// <summary>Generic status code.</summary>
    public const int BadSensorFailure = unchecked((int) 0x0000808C);

    /// <summary>Generic status code.</summary>
    public const int BadOutOfService = unchecked((int) 0x0000808D);

    /// <summary>Generic status code.</summary>
    public const int BadDeadbandFilterInvalid = unchecked((int) 0x0000808E);

    /// <summary>Generic STATUS_UNCERTAIN_NO_COMMUNICATION_LAST_USABLE_VALUE status code.</summary>
    public const int UncertainNoCommunicationLastUsableValue = unchecked((int) 0x0000408F);

    /// <summary>Generic STATUS_UNCERTAIN_LAST_USABLE_VALUE status code.</summary>
    public const int UncertainLastUsableValue = unchecked((int) 0x00004090);
    /// <summary>Generic STATUS_UNCERTAIN_SUBSTITUTE_VALUE status code.</summary>
    public const int UncertainSubstituteValue = unchecked((int) 0x00004091);

    /// <summary>Generic STATUS_UNCERTAIN_INITIAL_VALUE status code.</summary>
    public const int UncertainInitialValue = unchecked((int) 0x00004092);
    
    /// <summary>Generic status code.</summary>
    public const int UncertainSensorNotAccurate = unchecked((int) 0x00004093);

    /// <summary>Generic STATUS_UNCERTAIN_ENGINEERING_UNITS_EXCEDED status code.</summary>
    public const int UncertainEngineeringUnitsExceeded = unchecked((int) 0x00004094);

    /// <summary>Generic STATUS_UNCERTAIN_SUB_NORMAL status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int UncertainSubNormal = unchecked((int) 0x00004095);

    /// <summary>Generic STATUS_GOOD_LOCAL_OVERRIDE status code.</summary>
    public const int GoodLocalOverride = unchecked((int) 0x00000096);

    /// <summary>Generic STATUS_REFRESH_IN_PROGRESS status code.</summary>
    public const int BadRefreshInProgress = unchecked((int) 0x00008097);

    /// <summary>Generic STATUS_CONDITION_ALREADY_DISABLED status code.</summary>
    public const int BadConditionAlreadyDisabled = unchecked((int) 0x00008098);

    /// <summary>Generic STATUS_CONDITION_ALREADY_ENABLED status code.</summary>
    public const int BadConditionAlreadyEnabled = unchecked((int) 0x000080CC);

    /// <summary>Generic STATUS_CONDITION_DISABLED status code.</summary>
    public const int BadConditionDisabled = unchecked((int) 0x00008099);

    /// <summary>Generic status code.</summary>
    public const int BadEventIdUnknown = unchecked((int) 0x0000809A);

    /// <summary>Generic status code.</summary>
    public const int BadEventNotAcknowledgeable = unchecked((int) 0x000080BB);

    /// <summary>Generic status code.</summary>
    public const int BadDialogNotActive = unchecked((int) 0x000080CD);

    /// <summary>Generic status code.</summary>
    public const int BadDialogResponseInvalid = unchecked((int) 0x000080CE);

    /// <summary>Generic status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public const int BadConditionBranchAlreadyAcked = unchecked((int) 0x000080CF);

    /// <summary>Generic status code.</summary>
    public const int BadConditionBranchAlreadyConfirmed = unchecked((int) 0x000080D0);

    /// <summary>Generic status code.</summary>
    public const int BadConditionAlreadyShelved = unchecked((int) 0x000080D1);

    /// <summary>Generic status code.</summary>
    public const int BadConditionNotShelved = unchecked((int) 0x000080D2);

    /// <summary>Generic status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int BadShelvingTimeOutOfRange = unchecked((int) 0x000080D3);

    /// <summary>Generic status code.</summary>
    public const int BadNoData = unchecked((int) 0x0000809B);

    /// <summary>Generic status code.</summary>
    public const int BadBoundNotFound = unchecked((int) 0x000080D7);
    
    /// <summary>Generic status code.</summary>
    public const int BadBoundNotSupported = unchecked((int) 0x000080D8);
    
    /// <summary>Generic STATUS_BAD_DATA_LOST status code.</summary>
    public const int BadDataLost = unchecked((int) 0x0000809D);

    /// <summary>Generic STATUS_BAD_DATA_UNAVAILABLE status code.</summary>
    public const int BadDataUnavailable = unchecked((int) 0x0000809E);

    /// <summary>Generic STATUS_BAD_ENTRY_EXISTS status code.</summary>
    public const int BadEntryExists = unchecked((int) 0x0000809F);

    /// <summary>Generic status code.</summary>
    public const int BadNoEntryExists = unchecked((int) 0x000080A0);

    /// <summary>Generic status code.</summary>
    public const int BadTimestampNotSupported = unchecked((int) 0x000080A1);

    /// <summary>Generic STATUS_GOOD_ENTRY_INSERTED status code.</summary>
    public const int GoodEntryInserted = unchecked((int) 0x000000A2);

    /// <summary>Generic STATUS_GOOD_ENTRY_REPLACED status code.</summary>
    public const int GoodEntryReplaced = unchecked((int) 0x000000A3);

    /// <summary>Generic STATUS_UNCERTAIN_DATA_SUB_NORMAL status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int UncertainDataSubNormal = unchecked((int) 0x000040A4);

    /// <summary>Generic STATUS_GOOD_NO_DATA status code.</summary>
    public const int GoodNoData = unchecked((int) 0x000000A5);

    /// <summary>Generic status code.</summary>
    public const int GoodMoreData = unchecked((int) 0x000000A6);

    /// <summary>Generic status code.</summary>
    public const int BadAggregateListMismatch = unchecked((int) 0x000080D4);

    /// <summary>Generic status code.</summary>
    public const int BadAggregateNotSupported = unchecked((int) 0x000080D5);

    /// <summary>Generic status code.</summary>
    public const int BadAggregateInvalidInputs = unchecked((int) 0x000080D6);

    /// <summary>Generic status code.</summary>
    public const int BadAggregateConfigurationRejected = unchecked((int) 0x000080DA);

    /// <summary>Generic status code.</summary>
    public const int GoodDataIgnored = unchecked((int) 0x000000D9);

    /// <summary>Generic STATUS_COMMUNICATION_EVENT status code.</summary>
    public const int GoodCommunicationEvent = unchecked((int) 0x000000A7);

    /// <summary>Generic STATUS_SHUTDOWN_EVENT status code.</summary>
    public const int GoodShutdownEvent = unchecked((int) 0x000000A8);

    /// <summary>Generic status code.</summary>
    public const int GoodCallAgain = unchecked((int) 0x000000A9);

    /// <summary>Generic STATUS_GOOD_NON_CRITICAL_TIMEOUT status code.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int GoodNonCriticalTimeout = unchecked((int) 0x000000AA);

    /// <summary>Generic STATUS_BAD_INVALID_ARGUMENT status code.</summary>
    public const int BadInvalidArgument = unchecked((int) 0x000080AB);

    /// <summary>Generic STATUS_BAD_CONNECTION_REJECTED status code.</summary>
    public const int BadConnectionRejected = unchecked((int) 0x000080AC);

    /// <summary>Generic STATUS_BAD_DISCONNECT status code.</summary>
    public const int BadDisconnect = unchecked((int) 0x000080AD);

    /// <summary>Generic STATUS_BAD_CONNECTION_CLOSED status code.</summary>
    public const int BadConnectionClosed = unchecked((int) 0x000080AE);

    /// <summary>Generic STATUS_BAD_INVALID_STATE status code.</summary>
    public const int BadInvalidState = unchecked((int) 0x000080AF);

    /// <summary>Generic STATUS_BAD_END_OF_STREAM status code.</summary>
    public const int BadEndOfStream = unchecked((int) 0x000080B0);
    
    /// <summary>Generic STATUS_BAD_NO_DATA_AVAILABLE status code.</summary>
    public const int BadNoDataAvailable = unchecked((int) 0x000080B1);

    /// <summary>Generic STATUS_BAD_WAITING_FOR_RESPONSE status code.</summary>
    public const int BadWaitingForResponse = unchecked((int) 0x000080B2);

    /// <summary>Generic STATUS_BAD_OPERATION_ABANDONED status code.</summary>
    public const int BadOperationAbandoned = unchecked((int) 0x000080B3);

    /// <summary>Generic status code.</summary>
    public const int BadExpectedStreamToBlock = unchecked((int) 0x000080B4);

    /// <summary>Generic STATUS_BAD_WOULD_BLOCK status code.</summary>
    public const int BadWouldBlock = unchecked((int) 0x000080B5);

    /// <summary>Generic STATUS_BAD_SYNTAX_ERROR status code.</summary>
    public const int BadSyntaxError = unchecked((int) 0x000080B6);
    
    /// <summary>Generic STATUS_BAD_MAX_CONNECTIONS_REACHED status code.</summary>
    public const int BadMaxConnectionsReached = unchecked((int) 0x000080B7);

    #endregion

    #region Methods

    /// <summary>
    /// Returns the value of the code bits specified by their symbolic name.
    /// </summary>
    /// <param name="symbolName">The symbolic name of the OPC code bits (such as "Bad" or "Good").</param>
    /// <param name="codeBits">
    /// If the specified symbolic name is valid, the argument receives the corresponding value of the code bits;
    /// otherwise, the argument receives 0.
    /// </param>
    /// <returns><b>true</b> if the specified symbolic name is valid; otherwise, <b>false</b>.</returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public static bool FindCodeBits([JetBrains.Annotations.NotNull] string symbolName, out int codeBits)
    {
        // A null name is rejected here, before any lookup, so the field-name comparison below
        // never sees null.
        ContractUtils.RequiresNotNull(symbolName, nameof(symbolName));

        // The predicate matches on the exact field name using ordinal, case-sensitive string
        // equality. "Bad" matches, while "bad" or " Bad" do not. The result is the boxed field
        // value, or null when no field matched.
        object valueObj =
            _FindCodeBits(delegate(System.Reflection.FieldInfo fieldInfo) { return fieldInfo.Name == symbolName; });
        
        // ReSharper disable PossibleNullReferenceException
        if (valueObj != null)
        {
            // The unboxing cast only succeeds if the matched member is an int. Every constant
            // declared in this class is an int, so a new field of another type whose name could be
            // looked up here would break this cast.
            codeBits = (int) valueObj;
            return true;            // Found.
        }
        
            // On failure the out value is 0, which is also the value of Good. Callers must test
            // the return value, not codeBits, to tell "not found" from "Good".
            codeBits = 0;           // Not found.
            return false;
        // ReSharper restore PossibleNullReferenceException
    }

    /// <summary>
    /// Returns string representing the specified symbolized code bits;
    /// </summary>
    /// <param name="codeBits">
    /// Code bits to be used.
    /// </param>
    /// <returns>
    /// String representing the code bits.
    /// </returns>
    [return: JetBrains.Annotations.NotNull]
    public static string MakeString(int codeBits)
    {
        // The result is never null: either a field name is returned or the hexadecimal text below.
        ContractUtils.EnsuresNotNullResult<string>();

        // GetFields() returns the public fields, which here are the constants. Reflection does not
        // promise any order for them. If two constants ever shared a value, which name is returned
        // would not be fixed.
        foreach (System.Reflection.FieldInfo fieldInfo in typeof (UACodeBits).GetFields())
        {
            // The field-type test must come first. The && short-circuits, so the unboxing cast
            // runs only for int fields. GetValue(null) is valid because constants are static.
            if ((fieldInfo.FieldType == typeof (int)) && ((int) fieldInfo.GetValue(null) == codeBits))
            {
                // The exact constant name is returned, so passing it back to FindCodeBits yields
                // the same value.
                return fieldInfo.Name;
            }
        }

        // Values with no named constant fall back to uppercase hex with no prefix and no padding.
        // For example, 0x8029 has no constant and gives "8029", and -1 gives "FFFFFFFF".
        // FindCodeBits does not accept such text back.
        return codeBits.ToString("X");
    }

    #endregion
}

}
