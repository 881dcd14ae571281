// Stand-in for the OPC UA .NET stack (Opc.Ua service messages and their collections): the request and result
// structures of the Discovery, Session, View, Attribute, Method, MonitoredItem and Subscription services
// (OPC UA Part 4), with the members the EasyOpcUA engine uses.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    public class StringCollection : List<string>
    {
        public StringCollection() { }
        public StringCollection(IEnumerable<string> collection) : base(collection) { }
    }
    public class ByteStringCollection : List<byte[]>
    {
        public ByteStringCollection() { }
        public ByteStringCollection(IEnumerable<byte[]> collection) : base(collection) { }
    }
    public class UInt32Collection : List<uint>
    {
        public UInt32Collection() { }
        public UInt32Collection(IEnumerable<uint> collection) : base(collection) { }
    }
    public class Int32Collection : List<int> { }
    public class StatusCodeCollection : List<StatusCode> { }
    public class DiagnosticInfoCollection : List<DiagnosticInfo> { }
    public class VariantCollection : List<Variant>
    {
        public VariantCollection() { }
        public VariantCollection(IEnumerable<Variant> collection) : base(collection) { }
    }
    public class DataValueCollection : List<DataValue> { }
    public class ExtensionObjectCollection : List<ExtensionObject> { }
    public class NodeIdCollection : List<NodeId> { }

    public class RequestHeader
    {
        public NodeId AuthenticationToken { get; set; }
        public DateTime Timestamp { get; set; }
        public uint RequestHandle { get; set; }
        public uint ReturnDiagnostics { get; set; }
    }

    public class ResponseHeader
    {
        public DateTime Timestamp { get; set; }
        public uint RequestHandle { get; set; }
        public StatusCode ServiceResult { get; set; }
        public StringCollection StringTable { get; set; } = new StringCollection();
    }

    public class SignatureData
    {
        public byte[] Signature { get; set; }
    }

    public class SoftwareCertificate
    {
        public SignedSoftwareCertificate SignedCertificate { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public string ProductUri { get; set; }
        public string ProductName { get; set; }
        public string SoftwareVersion { get; set; }
    }
    public class SignedSoftwareCertificate
    {
        public byte[] CertificateData { get; set; }
        public byte[] Signature { get; set; }
    }
    public class SignedSoftwareCertificateCollection : List<SignedSoftwareCertificate> { }

    public class ApplicationDescription
    {
        public string ApplicationUri { get; set; }
        public string ProductUri { get; set; }
        public LocalizedText ApplicationName { get; set; }
        public ApplicationType ApplicationType { get; set; }
        public string GatewayServerUri { get; set; }
        public string DiscoveryProfileUri { get; set; }
        public StringCollection DiscoveryUrls { get; set; } = new StringCollection();
        public bool IsEmpty { get { return string.IsNullOrEmpty(ApplicationUri) && LocalizedText.IsNullOrEmpty(ApplicationName); } }
    }
    public class ApplicationDescriptionCollection : List<ApplicationDescription> { }

    public class UserTokenPolicy
    {
        public UserTokenPolicy() { }
        public UserTokenPolicy(UserTokenType tokenType) { TokenType = tokenType; }
        public string PolicyId { get; set; }
        public UserTokenType TokenType { get; set; }
        public string IssuedTokenType { get; set; }
        public string IssuerEndpointUrl { get; set; }
        public string SecurityPolicyUri { get; set; }

        public bool IsEqual(UserTokenPolicy other)
        {
            return other != null && other.PolicyId == PolicyId && other.TokenType == TokenType && other.IssuedTokenType == IssuedTokenType
                && other.IssuerEndpointUrl == IssuerEndpointUrl && other.SecurityPolicyUri == SecurityPolicyUri;
        }
    }
    public class UserTokenPolicyCollection : List<UserTokenPolicy> { }

    public class EndpointDescription
    {
        public EndpointDescription() { }
        public EndpointDescription(string url) { EndpointUrl = url; }
        public string EndpointUrl { get; set; }
        public ApplicationDescription Server { get; set; } = new ApplicationDescription();
        public byte[] ServerCertificate { get; set; }
        public MessageSecurityMode SecurityMode { get; set; }
        public string SecurityPolicyUri { get; set; }
        public UserTokenPolicyCollection UserIdentityTokens { get; set; } = new UserTokenPolicyCollection();
        public string TransportProfileUri { get; set; }
        public byte SecurityLevel { get; set; }
        public object Clone()
        {
            var clone = (EndpointDescription)MemberwiseClone();
            clone.UserIdentityTokens = new UserTokenPolicyCollection();
            clone.UserIdentityTokens.AddRange(UserIdentityTokens);
            return clone;
        }

        public override string ToString() { return EndpointUrl + " - " + SecurityMode; }
    }
    public class EndpointDescriptionCollection : List<EndpointDescription> { }

    public class ViewDescription
    {
        public NodeId ViewId { get; set; } = NodeId.Null;
        public DateTime Timestamp { get; set; }
    }

    public class BrowseDescription
    {
        public NodeId NodeId { get; set; }
        public BrowseDirection BrowseDirection { get; set; }
        public NodeId ReferenceTypeId { get; set; }
        public bool IncludeSubtypes { get; set; }
        public uint NodeClassMask { get; set; }
        public uint ResultMask { get; set; }
    }
    public class BrowseDescriptionCollection : List<BrowseDescription> { }

    public class ReferenceDescription
    {
        public NodeId ReferenceTypeId { get; set; }
        public bool IsForward { get; set; }
        public ExpandedNodeId NodeId { get; set; }
        public QualifiedName BrowseName { get; set; }
        public LocalizedText DisplayName { get; set; }
        public NodeClass NodeClass { get; set; }
        public ExpandedNodeId TypeDefinition { get; set; }
        public override string ToString() { return DisplayName == null ? Convert.ToString(NodeId) : DisplayName.Text; }
    }
    public class ReferenceDescriptionCollection : List<ReferenceDescription>
    {
        public ReferenceDescriptionCollection() { }
        public ReferenceDescriptionCollection(IEnumerable<ReferenceDescription> collection) : base(collection) { }
    }

    public class BrowseResult
    {
        public StatusCode StatusCode { get; set; }
        public byte[] ContinuationPoint { get; set; }
        public ReferenceDescriptionCollection References { get; set; } = new ReferenceDescriptionCollection();
    }
    public class BrowseResultCollection : List<BrowseResult> { }

    public class RelativePathElement
    {
        public NodeId ReferenceTypeId { get; set; }
        public bool IsInverse { get; set; }
        public bool IncludeSubtypes { get; set; }
        public QualifiedName TargetName { get; set; }
    }
    public class RelativePathElementCollection : List<RelativePathElement> { }

    public class RelativePath
    {
        public RelativePathElementCollection Elements { get; set; } = new RelativePathElementCollection();
    }

    public class BrowsePath
    {
        public NodeId StartingNode { get; set; }
        public RelativePath RelativePath { get; set; } = new RelativePath();
    }
    public class BrowsePathCollection : List<BrowsePath> { }

    public class BrowsePathTarget
    {
        public ExpandedNodeId TargetId { get; set; }
        public uint RemainingPathIndex { get; set; }
    }
    public class BrowsePathTargetCollection : List<BrowsePathTarget> { }

    public class BrowsePathResult
    {
        public StatusCode StatusCode { get; set; }
        public BrowsePathTargetCollection Targets { get; set; } = new BrowsePathTargetCollection();
    }
    public class BrowsePathResultCollection : List<BrowsePathResult> { }

    public class ReadValueId
    {
        public NodeId NodeId { get; set; }
        public uint AttributeId { get; set; } = Attributes.Value;
        public string IndexRange { get; set; }
        public QualifiedName DataEncoding { get; set; }
    }
    public class ReadValueIdCollection : List<ReadValueId> { }

    public class WriteValue
    {
        public NodeId NodeId { get; set; }
        public uint AttributeId { get; set; } = Attributes.Value;
        public string IndexRange { get; set; }
        public DataValue Value { get; set; } = new DataValue();
    }
    public class WriteValueCollection : List<WriteValue> { }

    public class CallMethodRequest
    {
        public NodeId ObjectId { get; set; }
        public NodeId MethodId { get; set; }
        public VariantCollection InputArguments { get; set; } = new VariantCollection();
    }
    public class CallMethodRequestCollection : List<CallMethodRequest> { }

    public class CallMethodResult
    {
        public StatusCode StatusCode { get; set; }
        public StatusCodeCollection InputArgumentResults { get; set; } = new StatusCodeCollection();
        public VariantCollection OutputArguments { get; set; } = new VariantCollection();
    }
    public class CallMethodResultCollection : List<CallMethodResult> { }

    public class MonitoringFilter : IEncodeable { }

    public class DataChangeFilter : MonitoringFilter
    {
        public DataChangeTrigger Trigger { get; set; } = DataChangeTrigger.StatusValue;
        public uint DeadbandType { get; set; }
        public double DeadbandValue { get; set; }
    }

    public class MonitoringParameters
    {
        public uint ClientHandle { get; set; }
        public double SamplingInterval { get; set; }
        public ExtensionObject Filter { get; set; }
        public uint QueueSize { get; set; }
        public bool DiscardOldest { get; set; }
    }

    public class MonitoredItemCreateRequest
    {
        public ReadValueId ItemToMonitor { get; set; } = new ReadValueId();
        public MonitoringMode MonitoringMode { get; set; }
        public MonitoringParameters RequestedParameters { get; set; } = new MonitoringParameters();
    }
    public class MonitoredItemCreateRequestCollection : List<MonitoredItemCreateRequest> { }

    public class MonitoredItemCreateResult
    {
        public MonitoredItemCreateResult() { }
        public MonitoredItemCreateResult(StatusCode statusCode) { StatusCode = statusCode; }
        public StatusCode StatusCode { get; set; }
        public uint MonitoredItemId { get; set; }
        public double RevisedSamplingInterval { get; set; }
        public uint RevisedQueueSize { get; set; }
    }
    public class MonitoredItemCreateResultCollection : List<MonitoredItemCreateResult> { }

    public class MonitoredItemModifyRequest
    {
        public uint MonitoredItemId { get; set; }
        public MonitoringParameters RequestedParameters { get; set; } = new MonitoringParameters();
    }
    public class MonitoredItemModifyRequestCollection : List<MonitoredItemModifyRequest> { }

    public class MonitoredItemModifyResult
    {
        public MonitoredItemModifyResult() { }
        public MonitoredItemModifyResult(StatusCode statusCode) { StatusCode = statusCode; }
        public StatusCode StatusCode { get; set; }
        public double RevisedSamplingInterval { get; set; }
        public uint RevisedQueueSize { get; set; }
    }
    public class MonitoredItemModifyResultCollection : List<MonitoredItemModifyResult> { }

    public class NotificationData : IEncodeable { }

    public class MonitoredItemNotification
    {
        public uint ClientHandle { get; set; }
        public DataValue Value { get; set; } = new DataValue();
        public DiagnosticInfo DiagnosticInfo { get; set; }
        /// <summary>The message this notification arrived in (set by the client stack).</summary>
        public NotificationMessage Message { get; set; }
    }
    public class MonitoredItemNotificationCollection : List<MonitoredItemNotification> { }

    public class DataChangeNotification : NotificationData
    {
        public MonitoredItemNotificationCollection MonitoredItems { get; set; } = new MonitoredItemNotificationCollection();
    }

    public class StatusChangeNotification : NotificationData
    {
        public StatusCode Status { get; set; }
        public DiagnosticInfo DiagnosticInfo { get; set; }
    }

    public class NotificationMessage
    {
        public uint SequenceNumber { get; set; }
        public DateTime PublishTime { get; set; }
        public ExtensionObjectCollection NotificationData { get; set; } = new ExtensionObjectCollection();
        public StringCollection StringTable { get; set; } = new StringCollection();
        public bool IsEmpty { get { return NotificationData == null || NotificationData.Count == 0; } }
    }

    public class SubscriptionAcknowledgement
    {
        public uint SubscriptionId { get; set; }
        public uint SequenceNumber { get; set; }
    }
    public class SubscriptionAcknowledgementCollection : List<SubscriptionAcknowledgement> { }

    /// <summary>The text form of a relative path (Part 4, A.2): "/2:Block&.Name", "&lt;!HasChild&gt;Name", "#Name".</summary>
    public class RelativePathFormatter
    {
        public const uint ParseErrorCode = StatusCodes.BadIndexRangeInvalid;
        public const uint SyntaxErrorCode = 0x80B60000; // BadSyntaxError

        public enum ElementType
        {
            AnyHierarchical = 1,
            AnyComponent = 2,
            ForwardReference = 3,
            InverseReference = 4
        }

        public class Element
        {
            public ElementType ElementType { get; set; }
            public QualifiedName ReferenceTypeName { get; set; }
            public bool IncludeSubtypes { get; set; } = true;
            public QualifiedName TargetName { get; set; }
        }

        public List<Element> Elements { get; } = new List<Element>();

        public static RelativePathFormatter Parse(string textToParse)
        {
            var formatter = new RelativePathFormatter();
            if (string.IsNullOrEmpty(textToParse)) return formatter;
            int position = 0;
            string text = textToParse;
            while (position < text.Length)
            {
                var element = new Element();
                char c = text[position];
                if (c == '/') { element.ElementType = ElementType.AnyHierarchical; position++; }
                else if (c == '.') { element.ElementType = ElementType.AnyComponent; position++; }
                else if (c == '<')
                {
                    int close = text.IndexOf('>', position);
                    if (close < 0) throw new ServiceResultException(SyntaxErrorCode, "Missing '>' in relative path: " + text);
                    string reference = text.Substring(position + 1, close - position - 1);
                    element.ElementType = ElementType.ForwardReference;
                    while (reference.Length > 0 && (reference[0] == '#' || reference[0] == '!'))
                    {
                        if (reference[0] == '#') element.IncludeSubtypes = false;
                        else element.ElementType = ElementType.InverseReference;
                        reference = reference.Substring(1);
                    }
                    if (reference.Length == 0) throw new ServiceResultException(SyntaxErrorCode, "Empty reference type in relative path: " + text);
                    element.ReferenceTypeName = QualifiedName.Parse(Unescape(reference));
                    position = close + 1;
                }
                else throw new ServiceResultException(ParseErrorCode, "Unexpected character in relative path: " + text);

                int start = position;
                var name = new System.Text.StringBuilder();
                while (position < text.Length && text[position] != '/' && text[position] != '.' && text[position] != '<')
                {
                    if (text[position] == '&' && position + 1 < text.Length) position++;
                    name.Append(text[position]);
                    position++;
                }
                element.TargetName = QualifiedName.Parse(name.ToString());
                if (name.Length == 0 && position < text.Length)
                    throw new ServiceResultException(SyntaxErrorCode, "Missing target name in relative path: " + text);
                formatter.Elements.Add(element);
            }
            return formatter;
        }

        private static string Unescape(string s)
        {
            var builder = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '&' && i + 1 < s.Length) i++;
                builder.Append(s[i]);
            }
            return builder.ToString();
        }
    } // RelativePathFormatter
}
