/*
 * Exposes, as read-only static properties, the OPC UA node IDs of the default XML encodings for
 * the request, response and notification structures of the MonitoredItem, Subscription and Publish
 * service sets. Every getter has the same two steps: it calls ContractUtils.EnsuresNotNullResult
 * for UANodeId, then returns the member whose name is the property name followed by _UANodeId. No
 * getter computes, caches or changes anything, so a result depends only on what that member holds
 * when it is read. The JetBrains NotNull attribute tells static analysis that callers need no null
 * check, and the SuppressMessage attributes only silence code-analysis rules; neither changes
 * run-time behaviour.
 */
namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Node IDs of data structures and companion data structures.
    /// </summary>
    public static partial class UAObjectIds
    {
        // --------------------------------------------------------------------------------
        #region From MonitoredItem Service Set
        // --------------------------------------------------------------------------------

        /// <summary>
        /// Node ID that identifies the 'CreateMonitoredItemsResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CreateMonitoredItemsResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId CreateMonitoredItemsResponse_Encoding_DefaultXml
        {
            // Each read of this property runs the body again, and the getter stores nothing, so
            // two reads return whatever the backing member holds at each moment. Under OPC UA, the
            // id of a structure's default XML encoding node is what goes into the TypeId of an
            // ExtensionObject encoded as XML. Here that structure is the reply to
            // CreateMonitoredItems, which carries one create result per requested item plus
            // diagnostics.
            get
            {
                // Called first and with no value argument, so all it receives is the type
                // UANodeId, and any value it returns is ignored. If it throws, the getter stops
                // before the return below and the caller gets the exception instead of an id.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The member read here is named after the property with the suffix _UANodeId
                // added. Renaming one side without the other breaks compilation, and pointing this
                // line at a neighbouring member would silently hand out the wrong encoding id.
                return CreateMonitoredItemsResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'MonitoredItemModifyRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MonitoredItemModifyRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId MonitoredItemModifyRequest_Encoding_DefaultXml
        {
            // In OPC UA, a MonitoredItemModifyRequest is one entry of a ModifyMonitoredItems
            // request and carries an item's id and its new monitoring parameters. The standard
            // gives a structure's data type node and its encoding node different ids, so what this
            // getter yields should be compared with encoding ids, not data type ids.
            get
            {
                // Each getter here makes this same call just before its return, because no
                // statement after a return could run.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The [NotNull] annotation above makes a promise to tooling, but this line does no
                // null test of its own and returns the member exactly as it is.
                return MonitoredItemModifyRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'MonitoredItemModifyResult_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MonitoredItemModifyResult", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId MonitoredItemModifyResult_Encoding_DefaultXml
        {
            // MonitoredItemModifyResult is the per-item result inside a ModifyMonitoredItems
            // response, holding a status and the sampling interval and queue size the server
            // revised. This getter returns the id of its XML encoding node.
            get
            {
                // The type argument matches the property type UANodeId. If the property type is
                // changed without changing this argument, the call would describe a different
                // result type.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // A plain read of the member, with no lock, no lazy creation and no conversion, so
                // the caller receives whatever the member holds at this instant.
                return MonitoredItemModifyResult_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifyMonitoredItemsRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ModifyMonitoredItemsRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ModifyMonitoredItemsRequest_Encoding_DefaultXml
        {
            // ModifyMonitoredItemsRequest is the whole request of the ModifyMonitoredItems
            // service: a subscription id, the timestamps to return, and a list of
            // MonitoredItemModifyRequest entries. The encoding id of those entries comes from
            // MonitoredItemModifyRequest_Encoding_DefaultXml, not from this property.
            get
            {
                // The id returned below does not pass through this call, so the only way it can
                // change what the caller sees is by throwing.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Request and Response members differ by a single word, so a copy-and-paste slip
                // on this line would swap the two ids without any compiler error.
                return ModifyMonitoredItemsRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifyMonitoredItemsResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ModifyMonitoredItemsResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ModifyMonitoredItemsResponse_Encoding_DefaultXml
        {
            // The ModifyMonitoredItemsResponse carries one MonitoredItemModifyResult per entry of
            // the matching request, in the same order, plus diagnostics. A decoder can use this id
            // to recognise that body in XML.
            get
            {
                // The call is fully qualified with its namespace, so this file needs no using
                // directive for it, and moving the property keeps it compiling as long as that
                // namespace is referenced.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The property has only a getter, so callers cannot replace the id through it, and
                // any change must be made to the member read here.
                return ModifyMonitoredItemsResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetMonitoringModeRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetMonitoringModeRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Monitoring", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Monitoring", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetMonitoringModeRequest_Encoding_DefaultXml
        {
            // SetMonitoringModeRequest switches a set of monitored items of one subscription
            // between the Disabled, Sampling and Reporting modes defined by OPC UA. The getter
            // gives the node id of the request's XML encoding.
            get
            {
                // This runs on every read, so code that reads the property in a tight loop pays
                // for the call each time; a caller can keep the result in a local variable.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Read without qualification, so it resolves to a static member reachable from
                // UAObjectIds; a static class cannot hold instance members, so no object is
                // involved.
                return SetMonitoringModeRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetMonitoringModeResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetMonitoringModeResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Monitoring", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Monitoring", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetMonitoringModeResponse_Encoding_DefaultXml
        {
            // SetMonitoringModeResponse returns one status code per item named in the request, in
            // request order, so callers pair results with items by position. This is the id of its
            // XML encoding node.
            get
            {
                // Calling this before building the result, rather than wrapping the return value,
                // keeps the getter to two statements that can be compared side by side with its
                // neighbours.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // No fallback is taken if the member is unset: whatever it holds, the getter
                // passes it on unchanged to the caller.
                return SetMonitoringModeResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetTriggeringRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetTriggeringRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Trigger", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Trigger", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetTriggeringRequest_Encoding_DefaultXml
        {
            // SetTriggeringRequest adds and removes triggering links, so that a report from one
            // monitored item makes the server also report the linked items. The property returns
            // the id of the request's XML encoding node.
            get
            {
                // The type argument is the only input to this call. Calling it with a different
                // type here would not match the annotated return type of the property.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The id comes from the member in a single read. The getter does not parse a
                // string or build a new node id, so no formatting or parsing error can arise on
                // this line.
                return SetTriggeringRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetTriggeringResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetTriggeringResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Trigger", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Trigger", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetTriggeringResponse_Encoding_DefaultXml
        {
            // SetTriggeringResponse holds separate result lists for the links added and the links
            // removed, each in the order of the request. This getter exposes the id of the
            // response's XML encoding.
            get
            {
                // A throw from this call reaches the caller directly, because the getter has no
                // try block.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The naming pattern pairs this property with
                // SetTriggeringResponse_Encoding_DefaultXml_UANodeId. A search for either name
                // finds its partner, which helps when the two need to be renamed together.
                return SetTriggeringResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        // --------------------------------------------------------------------------------
        #endregion
        // --------------------------------------------------------------------------------


        // --------------------------------------------------------------------------------
        #region From MonitoredItem and Subscription Service Sets
        // --------------------------------------------------------------------------------

        /// <summary>
        /// Node ID that identifies the 'DeleteMonitoredItemsRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DeleteMonitoredItemsRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId DeleteMonitoredItemsRequest_Encoding_DefaultXml
        {
            // DeleteMonitoredItemsRequest names one subscription and the ids of the monitored
            // items to remove from it. The getter returns the node id of that request's XML
            // encoding.
            get
            {
                // The contract call has no arguments that refer to this property, so it cannot
                // tell which of the sibling getters invoked it.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returned as read, so the caller sees exactly the same value as any other code
                // that reads this member at the same time.
                return DeleteMonitoredItemsRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'DeleteMonitoredItemsResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DeleteMonitoredItemsResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId DeleteMonitoredItemsResponse_Encoding_DefaultXml
        {
            // DeleteMonitoredItemsResponse returns one status code per deleted item, in request
            // order, plus diagnostics. This is the encoding id that marks that body in XML.
            get
            {
                // Nothing runs between this call and the return, so no state changes between the
                // two steps.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // If a new encoding id property is added, it should keep this two-line shape and
                // its own _UANodeId member, so that it behaves like the rest of the class.
                return DeleteMonitoredItemsResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'CreateSubscriptionRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CreateSubscriptionRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId CreateSubscriptionRequest_Encoding_DefaultXml
        {
            // CreateSubscriptionRequest asks the server for a new subscription, giving the
            // requested publishing interval, lifetime and keep-alive counts, the maximum number of
            // notifications per publish, whether publishing is enabled, and a priority. The getter
            // yields the id of its XML encoding node.
            get
            {
                // Since the result is discarded, moving this call after the return would make it
                // unreachable, and the compiler would warn about it.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The id is returned with no copy or wrapper created here, so this read does not
                // allocate anything.
                return CreateSubscriptionRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'CreateSubscriptionResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CreateSubscriptionResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId CreateSubscriptionResponse_Encoding_DefaultXml
        {
            // CreateSubscriptionResponse returns the new subscription id and the values the server
            // actually granted, which can differ from those requested. The property gives the id
            // of the response's XML encoding.
            get
            {
                // Because the type argument is fixed, this line is the same in each getter of this
                // class and can be checked by eye against its neighbours.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // When the member behind this line is null, the getter returns null despite the
                // [NotNull] mark, unless the call above throws first.
                return CreateSubscriptionResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifySubscriptionRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ModifySubscriptionRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ModifySubscriptionRequest_Encoding_DefaultXml
        {
            // ModifySubscriptionRequest changes the timing and limit parameters of an existing
            // subscription but leaves out the publishing-enabled flag, which SetPublishingMode
            // handles instead. The getter returns the encoding node id for that request.
            get
            {
                // The call takes no part in choosing which member is returned; that choice is
                // fixed by the name on the next line.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // A single static read. Concurrent callers only read here and never write, so the
                // getter adds no race of its own.
                return ModifySubscriptionRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'ModifySubscriptionResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ModifySubscriptionResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ModifySubscriptionResponse_Encoding_DefaultXml
        {
            // ModifySubscriptionResponse reports the publishing interval and counts the server
            // revised for the changed subscription. This is the id of its XML encoding node.
            get
            {
                // If this call is removed, the getter still compiles and returns the same member,
                // because nothing below depends on the call's outcome.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The Request and Response properties for ModifySubscription sit next to each
                // other and read members that differ only in one word, so keep the pairing exact
                // when editing either line.
                return ModifySubscriptionResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetPublishingModeRequest_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetPublishingModeRequest", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Publishing", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Publishing", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetPublishingModeRequest_Encoding_DefaultXml
        {
            // SetPublishingModeRequest turns publishing on or off for a list of subscriptions in
            // one call. The property exposes the node id of that request's XML encoding.
            get
            {
                // This call is made on each read, including reads that happen only to compare ids,
                // so its cost counts in any lookup that touches this property.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Read directly and returned. The value is not checked against the
                // Request/Response naming, so the correctness of the id rests entirely on the
                // member.
                return SetPublishingModeRequest_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'SetPublishingModeResponse_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SetPublishingModeResponse", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Publishing", Justification = "My spell checker doesn't like that too, but OPC UA uses this spelling.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Publishing", Justification = "Mispelling is the same as in the source for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId SetPublishingModeResponse_Encoding_DefaultXml
        {
            // SetPublishingModeResponse returns one status code per subscription listed in the
            // request, in the same order. This getter yields the id of its XML encoding node.
            get
            {
                // Last contract call in this region. It behaves exactly like those above, with the
                // same type argument and the same discarded result.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Ends the group of subscription-management ids. The Publish-service ids that
                // follow are read in the same way.
                return SetPublishingModeResponse_Encoding_DefaultXml_UANodeId;
            }
        }

        // --------------------------------------------------------------------------------
        #endregion
        // --------------------------------------------------------------------------------


        // --------------------------------------------------------------------------------
        #region From Publish Service
        // --------------------------------------------------------------------------------

        /// <summary>
        /// Node ID that identifies the 'NotificationMessage_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NotificationMessage", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId NotificationMessage_Encoding_DefaultXml
        {
            // NotificationMessage is what a Publish response delivers: a sequence number, a
            // publish time and a list of notification bodies encoded as ExtensionObjects. The
            // getter returns the id of the message's own XML encoding.
            get
            {
                // Whether it returns normally or throws, this call has no parameter through which
                // it could change the id returned below.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The message's inner notification bodies carry their own encoding ids, exposed by
                // the properties below, so this id identifies only the outer message.
                return NotificationMessage_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'NotificationData_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NotificationData", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId NotificationData_Encoding_DefaultXml
        {
            // In OPC UA, NotificationData is the base structure from which DataChangeNotification
            // and EventNotificationList derive. This property returns the XML encoding id defined
            // for that base structure.
            get
            {
                // Identical contract step. A decoder that reads several of these ids in a row runs
                // it once per property.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns the base-structure id as held. Code that matches a concrete body should
                // compare against the derived ids below, since a concrete body is tagged with its
                // own encoding id.
                return NotificationData_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'DataChangeNotification_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataChangeNotification", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId DataChangeNotification_Encoding_DefaultXml
        {
            // DataChangeNotification groups the value changes of one or more monitored items, each
            // as a MonitoredItemNotification, together with optional diagnostics. Seeing this
            // encoding id on a body inside a NotificationMessage tells a reader the body holds
            // data changes rather than events.
            get
            {
                // The call sits outside any condition, so it also runs when the caller only wants
                // the id for a comparison.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Direct read. Getting a data-change id mixed up with an event id here would send
                // bodies to the wrong handler, so check the name carefully when editing this line.
                return DataChangeNotification_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'MonitoredItemNotification_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MonitoredItemNotification", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId MonitoredItemNotification_Encoding_DefaultXml
        {
            // MonitoredItemNotification pairs a client handle, which the client chose when it
            // created the item, with the new DataValue. The getter gives the id of its XML
            // encoding.
            get
            {
                // Runs before the read below. Keeping this order matches each sibling getter, so a
                // reader can compare the getters line by line.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returned unchanged. The client handle inside such a notification is the value a
                // client uses to find its own item, and it is unrelated to this node id.
                return MonitoredItemNotification_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'EventNotificationList_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EventNotificationList", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId EventNotificationList_Encoding_DefaultXml
        {
            // EventNotificationList carries the events reported by event monitored items, one
            // EventFieldList per event. Its encoding id separates event bodies from data-change
            // bodies inside a NotificationMessage.
            get
            {
                // The generic argument stays UANodeId here as in the data-change getters; the kind
                // of payload described makes no difference to the call.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Read and returned in one step, with no branch, so this getter cannot fall
                // through to another id.
                return EventNotificationList_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'EventFieldList_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EventFieldList", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId EventFieldList_Encoding_DefaultXml
        {
            // EventFieldList holds a client handle and the selected event field values, in the
            // order of the filter's select clauses. This property returns the node id of its XML
            // encoding.
            get
            {
                // Same pre-return call. If it throws, none of the event-related ids can be
                // obtained through their getters either, since each of them makes the same call.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The value is passed back as held. Its pairing with the property name follows the
                // same suffix rule used throughout.
                return EventFieldList_Encoding_DefaultXml_UANodeId;
            }
        }

        /// <summary>
        /// Node ID that identifies the 'HistoryEventFieldList_Encoding_DefaultXml' object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "We need to access readonly properties of UANodeId, on both client and Administration servers.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "HistoryEventFieldList", Justification = "That's how the name is spelled in OPC UA Reference.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modif", Justification = "It is misspelled in the original source, keeping it for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Capitalization for Xml consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Modif", Justification = "It is mispelled in the source, keeping it this way for consistency.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "The identifier reflects original source.")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId HistoryEventFieldList_Encoding_DefaultXml
        {
            // HistoryEventFieldList holds only event field values, with no client handle, and
            // appears in HistoryRead results for events rather than in Publish responses. The
            // getter returns its XML encoding node id.
            get
            {
                // Final contract call in the class, identical in form to the others, so changing
                // the contract helper changes the behaviour of each getter at once.
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns the history-event encoding id. Confusing it with the EventFieldList id
                // above would make history results and live event results decode as each other's
                // type.
                return HistoryEventFieldList_Encoding_DefaultXml_UANodeId;
            }
        }

        // --------------------------------------------------------------------------------
        #endregion
        // --------------------------------------------------------------------------------
    }
}
