using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    // The objects of this class that only 032's chunk files declare, where those chunks have
    // contract-only bodies or also repeat members that 031 has (see BriviNex.EasyOpcUA.csproj).
    public static partial class UAObjectIds
    {
        /// <summary>
        /// The identifier for the <c>Annotation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId Annotation_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.Annotation_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// FilterOperand is the common base of the four operand structures that follow. An operand
        /// is encoded under the id of its concrete type, so the base id alone does not describe an
        /// element, literal, attribute or simple attribute operand.
        /// </summary>
        [NotNull]
        public static UANodeId AttributeOperand_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.AttributeOperand_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>AxisInformation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId AxisInformation_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.AxisInformation_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The method call request, result and response identifiers follow the same pattern. Each
        /// one is a separate property, so a caller holding one value learns nothing about the
        /// others from it.
        /// </summary>
        [NotNull]
        public static UANodeId CallMethodRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.CallMethodRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The method call request, result and response identifiers follow the same pattern. Each
        /// one is a separate property, so a caller holding one value learns nothing about the
        /// others from it.
        /// </summary>
        [NotNull]
        public static UANodeId CallMethodResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.CallMethodResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The method call request, result and response identifiers follow the same pattern. Each
        /// one is a separate property, so a caller holding one value learns nothing about the
        /// others from it.
        /// </summary>
        [NotNull]
        public static UANodeId CallRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.CallRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>ComplexNumberType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ComplexNumberType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ComplexNumberType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// ContentFilterElementResult, ContentFilterResult and ParsingResult describe outcomes
        /// reported back by a server. Each pairs with the input structure whose status it reports.
        /// </summary>
        [NotNull]
        public static UANodeId ContentFilterElementResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ContentFilterElementResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// A ContentFilter is built from ContentFilterElement entries, and each of the two has a
        /// separate encoding id.
        /// </summary>
        [NotNull]
        public static UANodeId ContentFilterElement_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ContentFilterElement_Encoding_DefaultXml); }
        }

        /// <summary>
        /// A ContentFilterResult groups ContentFilterElementResult entries, matching the way a
        /// ContentFilter groups ContentFilterElement entries.
        /// </summary>
        [NotNull]
        public static UANodeId ContentFilterResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ContentFilterResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// A ContentFilter is built from ContentFilterElement entries, and each of the two has a
        /// separate encoding id.
        /// </summary>
        [NotNull]
        public static UANodeId ContentFilter_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ContentFilter_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'CreateSubscriptionResponse_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId CreateSubscriptionResponse_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.CreateSubscriptionResponse_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'DataChangeNotification_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId DataChangeNotification_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.DataChangeNotification_Encoding_DefaultXml); }
        }

        /// <summary>
        /// No property reads another, so the order of the entries has no effect, and a new entry
        /// can go anywhere in the class. Copy the full attribute list and the contract call with it
        /// so it matches the rest.
        /// </summary>
        [NotNull]
        public static UANodeId DeleteAtTimeDetails_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.DeleteAtTimeDetails_Encoding_DefaultXml); }
        }

        /// <summary>
        /// No property reads another, so the order of the entries has no effect, and a new entry
        /// can go anywhere in the class. Copy the full attribute list and the contract call with it
        /// so it matches the rest.
        /// </summary>
        [NotNull]
        public static UANodeId DeleteEventDetails_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.DeleteEventDetails_Encoding_DefaultXml); }
        }

        /// <summary>
        /// No property reads another, so the order of the entries has no effect, and a new entry
        /// can go anywhere in the class. Copy the full attribute list and the contract call with it
        /// so it matches the rest.
        /// </summary>
        [NotNull]
        public static UANodeId DeleteRawModifiedDetails_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.DeleteRawModifiedDetails_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>DoubleComplexNumberType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId DoubleComplexNumberType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.DoubleComplexNumberType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>EUInformation_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId EUInformation_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.EUInformation_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// FilterOperand is the common base of the four operand structures that follow. An operand
        /// is encoded under the id of its concrete type, so the base id alone does not describe an
        /// element, literal, attribute or simple attribute operand.
        /// </summary>
        [NotNull]
        public static UANodeId ElementOperand_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ElementOperand_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>EndpointUrlListDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId EndpointUrlListDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.EndpointUrlListDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Node ID that identifies the 'EventFieldList_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId EventFieldList_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.EventFieldList_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'EventNotificationList_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId EventNotificationList_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.EventNotificationList_Encoding_DefaultXml); }
        }

        /// <summary>
        /// FilterOperand is the common base of the four operand structures that follow. An operand
        /// is encoded under the id of its concrete type, so the base id alone does not describe an
        /// element, literal, attribute or simple attribute operand.
        /// </summary>
        [NotNull]
        public static UANodeId FilterOperand_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.FilterOperand_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'HistoryEventFieldList_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId HistoryEventFieldList_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryEventFieldList_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The history update results and the request and response identifiers carry the same
        /// contract as the details entries above. Changing the attributes on one of them without
        /// the others would make the class inconsistent for analysis tools.
        /// </summary>
        [NotNull]
        public static UANodeId HistoryUpdateEventResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryUpdateEventResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The history update results and the request and response identifiers carry the same
        /// contract as the details entries above. Changing the attributes on one of them without
        /// the others would make the class inconsistent for analysis tools.
        /// </summary>
        [NotNull]
        public static UANodeId HistoryUpdateRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryUpdateRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The history update results and the request and response identifiers carry the same
        /// contract as the details entries above. Changing the attributes on one of them without
        /// the others would make the class inconsistent for analysis tools.
        /// </summary>
        [NotNull]
        public static UANodeId HistoryUpdateResponse_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryUpdateResponse_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The history update results and the request and response identifiers carry the same
        /// contract as the details entries above. Changing the attributes on one of them without
        /// the others would make the class inconsistent for analysis tools.
        /// </summary>
        [NotNull]
        public static UANodeId HistoryUpdateResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.HistoryUpdateResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// FilterOperand is the common base of the four operand structures that follow. An operand
        /// is encoded under the id of its concrete type, so the base id alone does not describe an
        /// element, literal, attribute or simple attribute operand.
        /// </summary>
        [NotNull]
        public static UANodeId LiteralOperand_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.LiteralOperand_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>ModelChangeStructureDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ModelChangeStructureDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ModelChangeStructureDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifySubscriptionRequest_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId ModifySubscriptionRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ModifySubscriptionRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifySubscriptionResponse_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId ModifySubscriptionResponse_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ModifySubscriptionResponse_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'MonitoredItemNotification_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId MonitoredItemNotification_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemNotification_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>NetworkGroupDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId NetworkGroupDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.NetworkGroupDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// QueryDataDescription, NodeTypeDescription, QueryDataSet and NodeReference are structures
        /// used inside the QueryFirst request and response, whose own ids come last in this class.
        /// </summary>
        [NotNull]
        public static UANodeId NodeReference_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.NodeReference_Encoding_DefaultXml); }
        }

        /// <summary>
        /// QueryDataDescription, NodeTypeDescription, QueryDataSet and NodeReference are structures
        /// used inside the QueryFirst request and response, whose own ids come last in this class.
        /// </summary>
        [NotNull]
        public static UANodeId NodeTypeDescription_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.NodeTypeDescription_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'NotificationData_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId NotificationData_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.NotificationData_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'NotificationMessage_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId NotificationMessage_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.NotificationMessage_Encoding_DefaultXml); }
        }

        /// <summary>
        /// A ContentFilterResult groups ContentFilterElementResult entries, matching the way a
        /// ContentFilter groups ContentFilterElement entries.
        /// </summary>
        [NotNull]
        public static UANodeId ParsingResult_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ParsingResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>ProgramDiagnosticDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ProgramDiagnosticDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ProgramDiagnosticDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// QueryDataDescription, NodeTypeDescription, QueryDataSet and NodeReference are structures
        /// used inside the QueryFirst request and response, whose own ids come last in this class.
        /// </summary>
        [NotNull]
        public static UANodeId QueryDataSet_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.QueryDataSet_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The QueryFirst request and response close the class. Like the other service pairs, each
        /// direction has its own XML encoding id.
        /// </summary>
        [NotNull]
        public static UANodeId QueryFirstRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.QueryFirstRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The QueryFirst request and response close the class. Like the other service pairs, each
        /// direction has its own XML encoding id.
        /// </summary>
        [NotNull]
        public static UANodeId QueryFirstResponse_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.QueryFirstResponse_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>Range_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId Range_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.Range_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SamplingIntervalDiagnosticsDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>SemanticChangeStructureDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId SemanticChangeStructureDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SemanticChangeStructureDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>ServerStatusDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ServerStatusDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ServerStatusDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>ServiceCounterDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId ServiceCounterDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.ServiceCounterDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>SessionDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId SessionDiagnosticsDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SessionDiagnosticsDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SessionSecurityDiagnosticsDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Node ID that identifies the 'SetPublishingModeRequest_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId SetPublishingModeRequest_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SetPublishingModeRequest_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Node ID that identifies the 'SetPublishingModeResponse_Encoding_DefaultXml' object.
        /// </summary>
        [NotNull]
        public static UANodeId SetPublishingModeResponse_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SetPublishingModeResponse_Encoding_DefaultXml); }
        }

        /// <summary>
        /// SimpleAttributeOperand has an encoding id distinct from AttributeOperand even though
        /// both name an attribute, so the two ids cannot stand in for each other.
        /// </summary>
        [NotNull]
        public static UANodeId SimpleAttributeOperand_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SimpleAttributeOperand_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>StatusResult_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId StatusResult_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.StatusResult_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The identifier for the <c>SubscriptionDiagnosticsDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId SubscriptionDiagnosticsDataType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.SubscriptionDiagnosticsDataType_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Every identifier in this class has the same shape: a static, get-only property named
        /// after the encoded type, followed by "_Encoding_DefaultXml". NotNull tells JetBrains
        /// analysis that callers may dereference the result without a null test. Keep it on any new
        /// entry, or callers will get null warnings for that entry alone. The SuppressMessage list
        /// silences code-analysis rules that the underscore-separated names would trip on every
        /// property, such as CA1707 for underscores and CA1709 for casing. Renaming to satisfy
        /// those rules would change the public names that callers compile against. CA2116 is
        /// suppressed because the getter calls ContractUtils.
        /// </summary>
        [NotNull]
        public static UANodeId UpdateEventDetails_Encoding_DefaultXml
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.UpdateEventDetails_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The identifier for the <c>XVType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [NotNull]
        public static UANodeId XVType_Encoding_DefaultBinary
        {
            get { return new UANodeId(Opc.Ua.ObjectIds.XVType_Encoding_DefaultBinary); }
        }
    }
}
