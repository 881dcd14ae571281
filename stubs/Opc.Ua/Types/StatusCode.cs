// Stand-in for the OPC UA .NET stack (Opc.Ua.StatusCode, StatusCodes, ServiceResult, ServiceResultException,
// DiagnosticInfo): 32-bit status codes with the numbers of OPC UA Part 6, and the results and exceptions
// that carry them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Opc.Ua
{
    public struct StatusCode : IComparable, IEquatable<StatusCode>
    {
        public StatusCode(uint code) { Code = code; }

        public uint Code { get; set; }
        public uint CodeBits { get { return Code & 0xFFFF0000; } }
        public uint FlagBits { get { return Code & 0x0000FFFF; } }
        public bool Overflow { get { return (Code & 0x0480) == 0x0480; } }

        public bool SemanticsChanged
        {
            get { return (Code & 0x4000) != 0; }
            set { Code = value ? Code | 0x4000 : Code & ~0x4000u; }
        }

        public bool StructureChanged
        {
            get { return (Code & 0x8000) != 0; }
            set { Code = value ? Code | 0x8000 : Code & ~0x8000u; }
        }

        public static bool IsGood(StatusCode code) { return (code.Code & 0xC0000000) == 0; }
        public static bool IsBad(StatusCode code) { return (code.Code & 0x80000000) != 0; }
        public static bool IsUncertain(StatusCode code) { return (code.Code & 0xC0000000) == 0x40000000; }

        public static implicit operator StatusCode(uint code) { return new StatusCode(code); }
        public static explicit operator uint(StatusCode code) { return code.Code; }
        public static bool operator ==(StatusCode a, StatusCode b) { return a.Code == b.Code; }
        public static bool operator !=(StatusCode a, StatusCode b) { return a.Code != b.Code; }
        public static bool operator ==(StatusCode a, uint b) { return a.Code == b; }
        public static bool operator !=(StatusCode a, uint b) { return a.Code != b; }

        public bool Equals(StatusCode other) { return other.Code == Code; }
        public override bool Equals(object obj)
        {
            if (obj is StatusCode s) return s.Code == Code;
            if (obj is uint u) return u == Code;
            return false;
        }
        public override int GetHashCode() { return Code.GetHashCode(); }
        public int CompareTo(object obj) { return obj is StatusCode s ? Code.CompareTo(s.Code) : 1; }

        public override string ToString()
        {
            string name = StatusCodes.GetBrowseName(CodeBits);
            string text = name ?? string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", CodeBits);
            return FlagBits == 0 ? text : string.Format(CultureInfo.InvariantCulture, "{0} [{1:X4}]", text, FlagBits);
        }
    } // StatusCode

    /// <summary>The standard status codes (OPC UA Part 6, StatusCodes.csv).</summary>
    public static class StatusCodes
    {
        public const uint Good = 0x00000000;
        public const uint Uncertain = 0x40000000;
        public const uint Bad = 0x80000000;
        public const uint BadUnexpectedError = 0x80010000;
        public const uint BadInternalError = 0x80020000;
        public const uint BadOutOfMemory = 0x80030000;
        public const uint BadCommunicationError = 0x80050000;
        public const uint BadTimeout = 0x800A0000;
        public const uint BadServiceUnsupported = 0x800B0000;
        public const uint BadNothingToDo = 0x800F0000;
        public const uint BadTooManyOperations = 0x80100000;
        public const uint BadCertificateInvalid = 0x80120000;
        public const uint BadCertificateHostNameInvalid = 0x80160000;
        public const uint BadCertificateUntrusted = 0x801A0000;
        public const uint BadUserAccessDenied = 0x801F0000;
        public const uint BadIdentityTokenInvalid = 0x80200000;
        public const uint BadIdentityTokenRejected = 0x80210000;
        public const uint BadSecureChannelIdInvalid = 0x80220000;
        public const uint BadInvalidTimestamp = 0x80230000;
        public const uint BadSessionIdInvalid = 0x80250000;
        public const uint BadSessionClosed = 0x80260000;
        public const uint BadSessionNotActivated = 0x80270000;
        public const uint BadSubscriptionIdInvalid = 0x80280000;
        public const uint BadRequestTimeout = 0x802A0000;
        public const uint BadNoSubscription = 0x80790000;
        public const uint BadSequenceNumberUnknown = 0x807A0000;
        public const uint BadMessageNotAvailable = 0x807B0000;
        public const uint BadTooManyPublishRequests = 0x80780000;
        public const uint BadNodeIdInvalid = 0x80330000;
        public const uint BadNodeIdUnknown = 0x80340000;
        public const uint BadAttributeIdInvalid = 0x80350000;
        public const uint BadIndexRangeInvalid = 0x80360000;
        public const uint BadIndexRangeNoData = 0x80370000;
        public const uint BadDataEncodingInvalid = 0x80380000;
        public const uint BadNotReadable = 0x803A0000;
        public const uint BadNotWritable = 0x803B0000;
        public const uint BadOutOfRange = 0x803C0000;
        public const uint BadNotSupported = 0x803D0000;
        public const uint BadNotFound = 0x803E0000;
        public const uint BadMonitoredItemIdInvalid = 0x80420000;
        public const uint BadMonitoredItemFilterInvalid = 0x80430000;
        public const uint BadMonitoredItemFilterUnsupported = 0x80440000;
        public const uint BadFilterNotAllowed = 0x80450000;
        public const uint BadContinuationPointInvalid = 0x804A0000;
        public const uint BadNoContinuationPoints = 0x804B0000;
        public const uint BadReferenceTypeIdInvalid = 0x804C0000;
        public const uint BadBrowseDirectionInvalid = 0x804D0000;
        public const uint BadNodeNotInView = 0x804E0000;
        public const uint BadBrowseNameInvalid = 0x80600000;
        public const uint BadNoMatch = 0x806F0000;
        public const uint BadNotConnected = 0x808A0000;
        public const uint BadTypeMismatch = 0x80740000;
        public const uint BadMethodInvalid = 0x80750000;
        public const uint BadArgumentsMissing = 0x80760000;
        public const uint BadInvalidArgument = 0x80AB0000;
        public const uint BadInvalidState = 0x80AF0000;
        public const uint BadSecureChannelClosed = 0x80860000;
        public const uint BadTcpMessageTooLarge = 0x80800000;
        public const uint BadTcpInternalError = 0x80820000;
        public const uint BadServerNotConnected = 0x800D0000;
        public const uint BadServerHalted = 0x800E0000;
        public const uint BadWriteNotSupported = 0x80730000;
        public const uint BadTooManyArguments = 0x80E50000;
        public const uint BadDeadbandFilterInvalid = 0x808E0000;
        public const uint BadConfigurationError = 0x80890000;
        public const uint BadSecurityPolicyRejected = 0x80550000;
        public const uint BadTcpEndpointUrlInvalid = 0x80830000;
        public const uint BadMaxAgeInvalid = 0x80700000;
        public const uint BadSyntaxError = 0x80B60000;
        public const uint UncertainReferenceOutOfServer = 0x406C0000;
        public const uint GoodClamped = 0x00300000;
        public const uint GoodCompletesAsynchronously = 0x002E0000;
        public const uint GoodSubscriptionTransferred = 0x002D0000;
        public const uint GoodOverload = 0x002F0000;
        public const uint GoodNoData = 0x00A50000;
        public const uint GoodMoreData = 0x00A60000;

        private static Dictionary<uint, string> _names;

        /// <summary>The symbolic name of a code (its code bits), or null for an unknown one.</summary>
        public static string GetBrowseName(uint code)
        {
            if (_names == null)
            {
                var names = new Dictionary<uint, string>();
                foreach (FieldInfo field in typeof(StatusCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (field.IsLiteral && !names.ContainsKey((uint)field.GetValue(null)))
                        names.Add((uint)field.GetValue(null), field.Name);
                _names = names;
            }
            return _names.TryGetValue(code & 0xFFFF0000, out string name) ? name : null;
        }
    } // StatusCodes

    public class DiagnosticInfo
    {
        public int SymbolicId { get; set; } = -1;
        public int NamespaceUri { get; set; } = -1;
        public int LocalizedText { get; set; } = -1;
        public int Locale { get; set; } = -1;
        public string AdditionalInfo { get; set; }
        public StatusCode InnerStatusCode { get; set; }
    } // DiagnosticInfo

    public class ServiceResult
    {
        public static readonly ServiceResult Good = new ServiceResult(StatusCodes.Good);

        public ServiceResult(StatusCode code) : this(code, null, null, null, null, null) { }
        public ServiceResult(StatusCode code, LocalizedText localizedText) : this(code, null, null, localizedText, null, null) { }
        public ServiceResult(StatusCode code, string message) : this(code, null, null, message == null ? null : new LocalizedText(message), null, null) { }
        public ServiceResult(StatusCode code, ServiceResult innerResult) : this(code, null, null, null, null, innerResult) { }
        public ServiceResult(Exception exception) : this(exception, StatusCodes.BadUnexpectedError) { }
        public ServiceResult(Exception exception, uint defaultCode)
            : this(exception, defaultCode, null, null, exception == null ? null : exception.Message) { }

        public ServiceResult(Exception exception, uint defaultCode, string symbolicId, string namespaceUri, string message)
        {
            var serviceResultException = exception as ServiceResultException;
            Code = serviceResultException != null ? serviceResultException.StatusCode : defaultCode;
            SymbolicId = symbolicId ?? StatusCodes.GetBrowseName(Code);
            NamespaceUri = namespaceUri;
            LocalizedText = message == null ? null : new LocalizedText(message);
            AdditionalInfo = exception == null ? null : exception.ToString();
            if (serviceResultException != null) InnerResult = serviceResultException.Result.InnerResult;
            else if (exception != null && exception.InnerException != null) InnerResult = new ServiceResult(exception.InnerException);
        }

        public ServiceResult(StatusCode code, string symbolicId, string namespaceUri, LocalizedText localizedText)
            : this(code, symbolicId, namespaceUri, localizedText, null, null) { }

        public ServiceResult(StatusCode code, string symbolicId, string namespaceUri, LocalizedText localizedText,
            string additionalInfo, ServiceResult innerResult)
        {
            Code = code.Code;
            SymbolicId = symbolicId ?? StatusCodes.GetBrowseName(code.Code);
            NamespaceUri = namespaceUri;
            LocalizedText = localizedText;
            AdditionalInfo = additionalInfo;
            InnerResult = innerResult;
        }

        /// <summary>The result of one operation of a service, with its diagnostics (if any) looked up in the string table.</summary>
        public ServiceResult(StatusCode code, int index, DiagnosticInfoCollection diagnosticInfos, IList<string> stringTable)
            : this(code, null, null, null, null, null)
        {
            if (diagnosticInfos == null || index < 0 || index >= diagnosticInfos.Count || diagnosticInfos[index] == null) return;
            DiagnosticInfo info = diagnosticInfos[index];
            string Lookup(int i) { return stringTable != null && i >= 0 && i < stringTable.Count ? stringTable[i] : null; }
            SymbolicId = Lookup(info.SymbolicId) ?? SymbolicId;
            NamespaceUri = Lookup(info.NamespaceUri);
            string text = Lookup(info.LocalizedText);
            if (text != null) LocalizedText = new LocalizedText(Lookup(info.Locale), text);
            AdditionalInfo = info.AdditionalInfo;
        }

        public uint Code { get; private set; }
        public StatusCode StatusCode { get { return new StatusCode(Code); } }
        public string SymbolicId { get; private set; }
        public string NamespaceUri { get; private set; }
        public LocalizedText LocalizedText { get; private set; }
        public string AdditionalInfo { get; private set; }
        public ServiceResult InnerResult { get; private set; }

        public static bool IsGood(ServiceResult result) { return result == null || StatusCode.IsGood(result.Code); }
        public static bool IsBad(ServiceResult result) { return result != null && StatusCode.IsBad(result.Code); }
        public static bool IsUncertain(ServiceResult result) { return result != null && StatusCode.IsUncertain(result.Code); }

        public static implicit operator ServiceResult(uint code) { return new ServiceResult(code); }
        public static implicit operator ServiceResult(StatusCode code) { return new ServiceResult(code); }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(SymbolicId ?? string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", Code));
            if (!LocalizedText.IsNullOrEmpty(LocalizedText)) builder.Append(" '").Append(LocalizedText.Text).Append('\'');
            return builder.ToString();
        }

        public string ToLongString()
        {
            var builder = new StringBuilder();
            builder.Append("Id: ").Append(SymbolicId ?? string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", Code));
            if (!LocalizedText.IsNullOrEmpty(LocalizedText)) builder.AppendLine().Append("Description: ").Append(LocalizedText.Text);
            if (!string.IsNullOrEmpty(AdditionalInfo)) builder.AppendLine().Append(AdditionalInfo);
            if (InnerResult != null) builder.AppendLine().Append("===").AppendLine().Append(InnerResult.ToLongString());
            return builder.ToString();
        }
    } // ServiceResult

    [Serializable]
    public class ServiceResultException : Exception
    {
        public ServiceResultException() : this(StatusCodes.Bad) { }
        public ServiceResultException(string message) : this(StatusCodes.Bad, message) { }
        public ServiceResultException(uint statusCode) : this(new ServiceResult(statusCode)) { }
        public ServiceResultException(uint statusCode, string message) : this(new ServiceResult(statusCode, message)) { }
        public ServiceResultException(uint statusCode, string message, Exception innerException)
            : base(message, innerException) { Result = new ServiceResult(statusCode, message); }
        public ServiceResultException(ServiceResult status)
            : base(MessageOf(status)) { Result = status ?? new ServiceResult(StatusCodes.Bad); }

        private static string MessageOf(ServiceResult status)
        {
            if (status == null) return "Bad";
            return !LocalizedText.IsNullOrEmpty(status.LocalizedText) ? status.LocalizedText.Text : status.ToString();
        }

        public ServiceResult Result { get; private set; }
        public uint StatusCode { get { return Result.Code; } }
        public string SymbolicId { get { return Result.SymbolicId; } }
        public string NamespaceUri { get { return Result.NamespaceUri; } }
        public LocalizedText LocalizedText { get { return Result.LocalizedText; } }
        public string AdditionalInfo { get { return Result.AdditionalInfo; } }

        public static ServiceResultException Create(uint code, string format, params object[] args)
        {
            return new ServiceResultException(code, format == null ? null : string.Format(CultureInfo.InvariantCulture, format, args));
        }
    } // ServiceResultException
}
