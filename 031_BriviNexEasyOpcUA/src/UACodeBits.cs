/*
 * Holds a table of named integer status code values and converts between a name and its value in
 * both directions. The lookups use no dictionary: FindCodeBits and FindSymbolName scan the class's
 * own public static fields by reflection on every call. That makes every public constant part of
 * the table, and makes its identifier the exact text that callers pass in or get back. MakeString
 * builds on FindSymbolName and falls back to a hexadecimal rendering when no constant matches. The
 * class keeps no state, so its methods can be called in any order.
 */
using System; // for ArgumentNullException
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using JetBrains.Annotations;


namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Marked not visible to COM, so COM type library export leaves this static class and its members
/// out.
/// </summary>
[ComVisible(false)]
public static class UACodeBits
{
    #region Constants

    /// <summary>
    /// Each constant below falls into one of three groups by its high bits. Good names have neither
    /// 0x8000 nor 0x4000 set, Uncertain names have 0x4000 set, and Bad names have 0x8000 set,
    /// matching the three base values declared here.
    /// </summary>
    public const int Good = 0;

    public const int Uncertain = 0x4000;

    /// <summary>
    /// The bare group value is itself a named entry, so MakeString(0x8000) returns "Bad" rather
    /// than a hex string.
    /// </summary>
    public const int Bad = 0x8000;

    public const int BadUnexpectedError = 0x8001;

    public const int BadInternalError = 0x8002;

    public const int BadOutOfMemory = 0x8003;

    public const int BadResourceUnavailable = 0x8004;

    public const int BadCommunicationError = 0x8005;

    public const int BadEncodingError = 0x8006;

    public const int BadDecodingError = 0x8007;

    public const int BadEncodingLimitsExceeded = 0x8008;

    /// <summary>
    /// Constants are not kept in numeric order. Lookups scan every field and never depend on
    /// position, except for which name wins if two constants ever share a value.
    /// </summary>
    public const int BadRequestTooLarge = 0x80B8;

    public const int BadResponseTooLarge = 0x80B9;

    public const int BadUnknownResponse = 0x8009;

    public const int BadTimeout = 0x800A;

    public const int BadServiceUnsupported = 0x800B;

    public const int BadShutdown = 0x800C;

    public const int BadServerNotConnected = 0x800D;

    public const int BadServerHalted = 0x800E;

    public const int BadNothingToDo = 0x800F;

    public const int BadTooManyOperations = 0x8010;

    public const int BadDataTypeIdUnknown = 0x8011;

    public const int BadCertificateInvalid = 0x8012;

    public const int BadSecurityChecksFailed = 0x8013;

    public const int BadCertificateTimeInvalid = 0x8014;

    public const int BadCertificateIssuerTimeInvalid = 0x8015;

    public const int BadCertificateHostNameInvalid = 0x8016;

    public const int BadCertificateUriInvalid = 0x8017;

    public const int BadCertificateUseNotAllowed = 0x8018;

    public const int BadCertificateIssuerUseNotAllowed = 0x8019;

    public const int BadCertificateUntrusted = 0x801A;

    public const int BadCertificateRevocationUnknown = 0x801B;

    public const int BadCertificateIssuerRevocationUnknown = 0x801C;

    public const int BadCertificateRevoked = 0x801D;

    public const int BadCertificateIssuerRevoked = 0x801E;

    public const int BadUserAccessDenied = 0x801F;

    public const int BadIdentityTokenInvalid = 0x8020;

    public const int BadIdentityTokenRejected = 0x8021;

    public const int BadSecureChannelIdInvalid = 0x8022;

    public const int BadInvalidTimestamp = 0x8023;

    public const int BadNonceInvalid = 0x8024;

    public const int BadSessionIdInvalid = 0x8025;

    public const int BadSessionClosed = 0x8026;

    public const int BadSessionNotActivated = 0x8027;

    public const int BadSubscriptionIdInvalid = 0x8028;

    public const int BadRequestHeaderInvalid = 0x802A;

    public const int BadTimestampsToReturnInvalid = 0x802B;

    /// <summary>
    /// The attribute only silences an analyzer naming rule. The identifier itself is the lookup key
    /// for FindCodeBits and the result of FindSymbolName, so renaming it changes the strings
    /// callers can use and receive.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public const int BadRequestCancelledByClient = 0x802C;

    public const int GoodSubscriptionTransferred = 0x002D;

    public const int GoodCompletesAsynchronously = 0x002E;

    public const int GoodOverload = 0x002F;

    public const int GoodClamped = 0x0030;

    public const int BadNoCommunication = 0x8031;

    public const int BadWaitingForInitialData = 0x8032;

    public const int BadNodeIdInvalid = 0x8033;

    public const int BadNodeIdUnknown = 0x8034;

    public const int BadAttributeIdInvalid = 0x8035;

    public const int BadIndexRangeInvalid = 0x8036;

    public const int BadIndexRangeNoData = 0x8037;

    public const int BadDataEncodingInvalid = 0x8038;

    public const int BadDataEncodingUnsupported = 0x8039;

    public const int BadNotReadable = 0x803A;

    public const int BadNotWritable = 0x803B;

    public const int BadOutOfRange = 0x803C;

    public const int BadNotSupported = 0x803D;

    public const int BadNotFound = 0x803E;

    public const int BadObjectDeleted = 0x803F;

    public const int BadNotImplemented = 0x8040;

    public const int BadMonitoringModeInvalid = 0x8041;

    public const int BadMonitoredItemIdInvalid = 0x8042;

    public const int BadMonitoredItemFilterInvalid = 0x8043;

    public const int BadMonitoredItemFilterUnsupported = 0x8044;

    public const int BadFilterNotAllowed = 0x8045;

    public const int BadStructureMissing = 0x8046;

    public const int BadEventFilterInvalid = 0x8047;

    public const int BadContentFilterInvalid = 0x8048;

    public const int BadFilterOperatorInvalid = 0x80C1;

    public const int BadFilterOperatorUnsupported = 0x80C2;

    public const int BadFilterOperandCountMismatch = 0x80C3;

    public const int BadFilterOperandInvalid = 0x8049;

    public const int BadFilterElementInvalid = 0x80C4;

    public const int BadFilterLiteralInvalid = 0x80C5;

    public const int BadContinuationPointInvalid = 0x804A;

    public const int BadNoContinuationPoints = 0x804B;

    public const int BadReferenceTypeIdInvalid = 0x804C;

    public const int BadBrowseDirectionInvalid = 0x804D;

    public const int BadNodeNotInView = 0x804E;

    public const int BadServerUriInvalid = 0x804F;

    public const int BadServerNameMissing = 0x8050;

    public const int BadDiscoveryUrlMissing = 0x8051;

    /// <summary>
    /// This identifier is matched character for character, exactly as spelled, by FindCodeBits and
    /// returned unchanged by FindSymbolName. Any change to its spelling changes the string accepted
    /// and produced.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public const int BadSempahoreFileMissing = 0x8052;

    public const int BadRequestTypeInvalid = 0x8053;

    public const int BadSecurityModeRejected = 0x8054;

    public const int BadSecurityPolicyRejected = 0x8055;

    public const int BadTooManySessions = 0x8056;

    public const int BadUserSignatureInvalid = 0x8057;

    public const int BadApplicationSignatureInvalid = 0x8058;

    public const int BadNoValidCertificates = 0x8059;

    public const int BadIdentityChangeNotSupported = 0x80C6;

    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public const int BadRequestCancelledByRequest = 0x805A;

    public const int BadParentNodeIdInvalid = 0x805B;

    public const int BadReferenceNotAllowed = 0x805C;

    public const int BadNodeIdRejected = 0x805D;

    public const int BadNodeIdExists = 0x805E;

    public const int BadNodeClassInvalid = 0x805F;

    public const int BadBrowseNameInvalid = 0x8060;

    public const int BadBrowseNameDuplicated = 0x8061;

    public const int BadNodeAttributesInvalid = 0x8062;

    public const int BadTypeDefinitionInvalid = 0x8063;

    public const int BadSourceNodeIdInvalid = 0x8064;

    public const int BadTargetNodeIdInvalid = 0x8065;

    public const int BadDuplicateReferenceNotAllowed = 0x8066;

    public const int BadInvalidSelfReference = 0x8067;

    public const int BadReferenceLocalOnly = 0x8068;

    public const int BadNoDeleteRights = 0x8069;

    public const int UncertainReferenceNotDeleted = 0x40BC;

    public const int BadServerIndexInvalid = 0x806A;

    public const int BadViewIdUnknown = 0x806B;

    public const int BadViewTimestampInvalid = 0x80C9;

    public const int BadViewParameterMismatch = 0x80CA;

    public const int BadViewVersionInvalid = 0x80CB;

    public const int UncertainNotAllNodesAvailable = 0x40C0;

    public const int GoodResultsMayBeIncomplete = 0x00BA;

    public const int BadNotTypeDefinition = 0x80C8;

    public const int UncertainReferenceOutOfServer = 0x406C;

    public const int BadTooManyMatches = 0x806D;

    public const int BadQueryTooComplex = 0x806E;

    public const int BadNoMatch = 0x806F;

    public const int BadMaxAgeInvalid = 0x8070;

    public const int BadHistoryOperationInvalid = 0x8071;

    public const int BadHistoryOperationUnsupported = 0x8072;

    public const int BadInvalidTimestampArgument = 0x80BD;

    public const int BadWriteNotSupported = 0x8073;

    public const int BadTypeMismatch = 0x8074;

    public const int BadMethodInvalid = 0x8075;

    public const int BadArgumentsMissing = 0x8076;

    public const int BadTooManySubscriptions = 0x8077;

    public const int BadTooManyPublishRequests = 0x8078;

    public const int BadNoSubscription = 0x8079;

    public const int BadSequenceNumberUnknown = 0x807A;

    public const int BadMessageNotAvailable = 0x807B;

    public const int BadInsufficientClientProfile = 0x807C;

    public const int BadStateNotActive = 0x80BF;

    public const int BadTcpServerTooBusy = 0x807D;

    public const int BadTcpMessageTypeInvalid = 0x807E;

    public const int BadTcpSecureChannelUnknown = 0x807F;

    public const int BadTcpMessageTooLarge = 0x8080;

    public const int BadTcpNotEnoughResources = 0x8081;

    public const int BadTcpInternalError = 0x8082;

    public const int BadTcpEndpointUrlInvalid = 0x8083;

    public const int BadRequestInterrupted = 0x8084;

    public const int BadRequestTimeout = 0x8085;

    public const int BadSecureChannelClosed = 0x8086;

    public const int BadSecureChannelTokenUnknown = 0x8087;

    public const int BadSequenceNumberInvalid = 0x8088;

    public const int BadProtocolVersionUnsupported = 0x80BE;

    public const int BadConfigurationError = 0x8089;

    public const int BadNotConnected = 0x808A;

    public const int BadDeviceFailure = 0x808B;

    public const int BadSensorFailure = 0x808C;

    public const int BadOutOfService = 0x808D;

    public const int BadDeadbandFilterInvalid = 0x808E;

    public const int UncertainNoCommunicationLastUsableValue = 0x408F;

    public const int UncertainLastUsableValue = 0x4090;

    public const int UncertainSubstituteValue = 0x4091;

    public const int UncertainInitialValue = 0x4092;

    public const int UncertainSensorNotAccurate = 0x4093;

    public const int UncertainEngineeringUnitsExceeded = 0x4094;

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int UncertainSubNormal = 0x4095;

    public const int GoodLocalOverride = 0x0096;

    public const int BadRefreshInProgress = 0x8097;

    public const int BadConditionAlreadyDisabled = 0x8098;

    public const int BadConditionAlreadyEnabled = 0x80CC;

    public const int BadConditionDisabled = 0x8099;

    public const int BadEventIdUnknown = 0x809A;

    public const int BadEventNotAcknowledgeable = 0x80BB;

    public const int BadDialogNotActive = 0x80CD;

    public const int BadDialogResponseInvalid = 0x80CE;

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public const int BadConditionBranchAlreadyAcked = 0x80CF;

    public const int BadConditionBranchAlreadyConfirmed = 0x80D0;

    public const int BadConditionAlreadyShelved = 0x80D1;

    public const int BadConditionNotShelved = 0x80D2;

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int BadShelvingTimeOutOfRange = 0x80D3;

    public const int BadNoData = 0x809B;

    public const int BadBoundNotFound = 0x80D7;

    public const int BadBoundNotSupported = 0x80D8;

    public const int BadDataLost = 0x809D;

    public const int BadDataUnavailable = 0x809E;

    public const int BadEntryExists = 0x809F;

    public const int BadNoEntryExists = 0x80A0;

    public const int BadTimestampNotSupported = 0x80A1;

    public const int GoodEntryInserted = 0x00A2;

    public const int GoodEntryReplaced = 0x00A3;

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int UncertainDataSubNormal = 0x40A4;

    public const int GoodNoData = 0x00A5;

    public const int GoodMoreData = 0x00A6;

    public const int BadAggregateListMismatch = 0x80D4;

    public const int BadAggregateNotSupported = 0x80D5;

    public const int BadAggregateInvalidInputs = 0x80D6;

    public const int BadAggregateConfigurationRejected = 0x80DA;

    public const int GoodDataIgnored = 0x00D9;

    public const int GoodCommunicationEvent = 0x00A7;

    public const int GoodShutdownEvent = 0x00A8;

    public const int GoodCallAgain = 0x00A9;

    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    public const int GoodNonCriticalTimeout = 0x00AA;

    public const int BadInvalidArgument = 0x80AB;

    public const int BadConnectionRejected = 0x80AC;

    public const int BadDisconnect = 0x80AD;

    public const int BadConnectionClosed = 0x80AE;

    public const int BadInvalidState = 0x80AF;

    public const int BadEndOfStream = 0x80B0;

    public const int BadNoDataAvailable = 0x80B1;

    public const int BadWaitingForResponse = 0x80B2;

    public const int BadOperationAbandoned = 0x80B3;

    public const int BadExpectedStreamToBlock = 0x80B4;

    public const int BadWouldBlock = 0x80B5;

    public const int BadSyntaxError = 0x80B6;

    public const int BadMaxConnectionsReached = 0x80B7;
    #endregion

    #region Public methods

    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public static bool FindCodeBits([NotNull] string symbolName, out int codeBits)
    {
        // The check runs before the scan, so a null name throws instead of returning false, and
        // the name comparison below never sees null.
        if (symbolName == null)
            throw new ArgumentNullException(nameof(symbolName));
        // The out parameter must be set on every path. Because Good is also 0, a codeBits of 0
        // alone cannot tell a failed lookup from a successful lookup of "Good", so callers must
        // check the returned bool.
        codeBits = 0;

        // Public static covers the const fields, because constants are static literal fields. Any
        // public static field added later also joins the scan and must hold an int, since the cast
        // below would otherwise throw InvalidCastException.
        var fieldInfos = typeof(UACodeBits).GetFields(BindingFlags.Static | BindingFlags.Public);
        // ReSharper disable LoopCanBePartlyConvertedToQuery
        foreach (var fieldInfo in fieldInfos.Where(fieldInfo => fieldInfo.Name == symbolName))
        {
            // ReSharper restore LoopCanBePartlyConvertedToQuery
            var value = fieldInfo.GetValue(typeof(UACodeBits));
            // For the int constants shown, GetValue returns a boxed value, so the first field
            // whose name matches ends the search.
            if (value != null)
                {
                // Unboxes the stored constant. For example, "BadTimeout" yields 0x800A and the
                // method returns true.
                codeBits = (int)value;
                return true;
                }
        }
        // Reached when no field has exactly this name. The string == comparison is ordinal and
        // case-sensitive, so "badtimeout" or " BadTimeout" returns false with codeBits left at 0.
        return false;
    }

    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public static bool FindSymbolName(int codeBits, [CanBeNull] out string symbolName)
    {
        // Starts at null so that the failure path hands back null, as the CanBeNull annotation
        // allows.
        symbolName = null;
        // Every call re-reads all public static fields by reflection, so the cost grows with the
        // number of constants and is paid again on each lookup, including each MakeString call.
        var fieldInfos = typeof(UACodeBits).GetFields(BindingFlags.Static | BindingFlags.Public);
        foreach (var fieldInfo in fieldInfos)
        {
            var value = fieldInfo.GetValue(typeof(UACodeBits));
            if (value != null)
            {
                // Unboxes and compares the whole int. The first matching field in the order
                // reflection returns wins, and that order is not promised to follow declaration
                // order, so a value shared by two constants would not map to a fixed name.
                if ((int)value == codeBits)
                {
                    symbolName = fieldInfo.Name;
                    // For example, 0x4000 returns "Uncertain" and 0x800A returns "BadTimeout".
                    return true;
                }
            }
        }
        // A value with no constant, such as 0x1234, ends here with false and symbolName still
        // null.
        return false;
    }

    [NotNull]
    public static string MakeString(int codeBits)
    {
        string symbolName;
        // A known value returns its constant's identifier, so the result round-trips through
        // FindCodeBits.
        if (FindSymbolName(codeBits, out symbolName))
            return symbolName;
        // X4 sets a minimum of four uppercase hex digits, not a maximum. So 0x12 becomes "0x0012",
        // 0x12345 becomes "0x12345", and -1 becomes "0xFFFFFFFF" from its 32-bit two's complement
        // form. The method never returns null.
        return string.Format(CultureInfo.CurrentCulture, "0x{0:X4}", codeBits);
    }
    #endregion

}
}
