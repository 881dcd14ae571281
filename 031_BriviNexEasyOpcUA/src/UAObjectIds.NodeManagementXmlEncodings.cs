/*
 * Exposes, as static read-only properties, the OPC UA node ids of the default XML encodings for
 * the session-closing, cancel and node-management service messages and for the node attribute
 * structures. Each getter wraps the matching constant from the Opc.Ua stack's ObjectIds class in a
 * new UANodeId, so users of this library work with its own node id type instead of the stack's. In
 * OPC UA, an encoding id like these tags the body of an ExtensionObject, telling a decoder which
 * structure it holds and that the body is XML. Nothing is cached or shared between the properties,
 * and they can be read in any order.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    // ReSharper disable InconsistentNaming

    public static partial class UAObjectIds
    {
        /// <summary>Activate Session Response (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ActivateSessionResponse_Encoding_DefaultXml
        {
            // Every get builds a new UANodeId from the Opc.Ua constant, so two reads give two
            // separate wrappers. Compare them by value, not by reference.
            get { return new UANodeId(ObjectIds.ActivateSessionResponse_Encoding_DefaultXml); }
        }
        /// <summary>Close Session Request (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId CloseSessionRequest_Encoding_DefaultXml
        {
            // Identifies the XML form of the request that ends a session. Like every getter here,
            // it depends only on the ObjectIds constant, so its value follows whatever id the
            // referenced stack defines.
            get { return new UANodeId(ObjectIds.CloseSessionRequest_Encoding_DefaultXml); }
        }
        /// <summary>Close Session Response (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId CloseSessionResponse_Encoding_DefaultXml
        {
            // Response counterpart of CloseSessionRequest. A decoder meeting this encoding id in
            // an XML-encoded exchange knows the body is a close-session response.
            get { return new UANodeId(ObjectIds.CloseSessionResponse_Encoding_DefaultXml); }
        }
        /// <summary>Cancel Request (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId CancelRequest_Encoding_DefaultXml
        {
            // Cancel asks the server to abandon outstanding requests identified by a request
            // handle. This id names the XML form of that request body.
            get { return new UANodeId(ObjectIds.CancelRequest_Encoding_DefaultXml); }
        }
        /// <summary>Cancel Response (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId CancelResponse_Encoding_DefaultXml
        {
            // In the OPC UA service, the Cancel response carries a count of cancelled requests.
            // This getter only supplies the XML encoding id and reads nothing from any message.
            get { return new UANodeId(ObjectIds.CancelResponse_Encoding_DefaultXml); }
        }
        /// <summary>NodeAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId NodeAttributes_Encoding_DefaultXml
        {
            // NodeAttributes holds the fields shared by the node-class-specific structures that
            // follow, such as display name, description and write masks. This id tags its XML
            // form.
            get { return new UANodeId(ObjectIds.NodeAttributes_Encoding_DefaultXml); }
        }
        /// <summary>ObjectAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ObjectAttributes_Encoding_DefaultXml
        {
            // In an AddNodes call, the attributes field of each AddNodesItem is an
            // ExtensionObject. For an object node, that body is expected under this encoding id
            // when XML is used.
            get { return new UANodeId(ObjectIds.ObjectAttributes_Encoding_DefaultXml); }
        }
        /// <summary>VariableAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId VariableAttributes_Encoding_DefaultXml
        {
            // Variable nodes add value, data type, value rank and access levels to the common
            // fields. This encoding id is what tells VariableAttributes apart from
            // ObjectAttributes inside the same ExtensionObject slot.
            get { return new UANodeId(ObjectIds.VariableAttributes_Encoding_DefaultXml); }
        }
        /// <summary>MethodAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId MethodAttributes_Encoding_DefaultXml
        {
            // Method nodes add Executable and UserExecutable flags to the shared attributes. This
            // property maps that structure's XML encoding id into the library's node id type.
            get { return new UANodeId(ObjectIds.MethodAttributes_Encoding_DefaultXml); }
        }
        /// <summary>ObjectTypeAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ObjectTypeAttributes_Encoding_DefaultXml
        {
            // Object type nodes add IsAbstract to the shared attributes. As with every property
            // here, reading it has no effect beyond building the wrapper.
            get { return new UANodeId(ObjectIds.ObjectTypeAttributes_Encoding_DefaultXml); }
        }
        /// <summary>VariableTypeAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId VariableTypeAttributes_Encoding_DefaultXml
        {
            // Variable type nodes carry a default value, data type, value rank, array dimensions
            // and IsAbstract. The getter returns the XML encoding id used when such attributes
            // travel as an ExtensionObject.
            get { return new UANodeId(ObjectIds.VariableTypeAttributes_Encoding_DefaultXml); }
        }
        /// <summary>ReferenceTypeAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ReferenceTypeAttributes_Encoding_DefaultXml
        {
            // Reference type nodes add IsAbstract, Symmetric and InverseName. Choosing the right
            // attributes encoding matters, because the standard has a server reject attributes
            // that do not match the node class being added.
            get { return new UANodeId(ObjectIds.ReferenceTypeAttributes_Encoding_DefaultXml); }
        }
        /// <summary>DataTypeAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId DataTypeAttributes_Encoding_DefaultXml
        {
            // Data type nodes add IsAbstract to the shared fields. This is the attributes encoding
            // id a client would pick when adding a data type node over XML.
            get { return new UANodeId(ObjectIds.DataTypeAttributes_Encoding_DefaultXml); }
        }
        /// <summary>ViewAttributes (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId ViewAttributes_Encoding_DefaultXml
        {
            // View nodes add ContainsNoLoops and EventNotifier. This is the last of the
            // attribute-structure ids; the properties after it cover the AddNodes, AddReferences
            // and DeleteNodes messages.
            get { return new UANodeId(ObjectIds.ViewAttributes_Encoding_DefaultXml); }
        }
        /// <summary>AddNodesItem (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddNodesItem_Encoding_DefaultXml
        {
            // An AddNodesItem describes one node to create: its parent, reference type, browse
            // name, node class, and the attributes ExtensionObject tagged with one of the ids
            // above.
            get { return new UANodeId(ObjectIds.AddNodesItem_Encoding_DefaultXml); }
        }
        /// <summary>AddNodesResult (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddNodesResult_Encoding_DefaultXml
        {
            // The server returns one result per AddNodesItem, in the same order, each holding a
            // status code and the node id the server assigned. This property names the XML
            // encoding of that result.
            get { return new UANodeId(ObjectIds.AddNodesResult_Encoding_DefaultXml); }
        }
        /// <summary>AddNodesRequest (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddNodesRequest_Encoding_DefaultXml
        {
            // The request wraps a list of AddNodesItem entries, so an XML-encoded AddNodes call
            // nests item bodies inside the body tagged with this id.
            get { return new UANodeId(ObjectIds.AddNodesRequest_Encoding_DefaultXml); }
        }
        /// <summary>AddNodesResponse (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddNodesResponse_Encoding_DefaultXml
        {
            // The response carries the list of AddNodesResult entries plus diagnostic information.
            // Only its encoding id is exposed here.
            get { return new UANodeId(ObjectIds.AddNodesResponse_Encoding_DefaultXml); }
        }
        /// <summary>AddReferencesItem (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddReferencesItem_Encoding_DefaultXml
        {
            // Each item names a source node, a reference type, a direction flag, a target and the
            // target's node class. Unlike AddNodes, AddReferences answers with plain status codes
            // per item rather than a result structure.
            get { return new UANodeId(ObjectIds.AddReferencesItem_Encoding_DefaultXml); }
        }
        /// <summary>AddReferencesRequest (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddReferencesRequest_Encoding_DefaultXml
        {
            // Groups the AddReferencesItem entries sent in one call. Like the others, its encoding
            // id wrapper is built anew on each read.
            get { return new UANodeId(ObjectIds.AddReferencesRequest_Encoding_DefaultXml); }
        }
        /// <summary>AddReferencesResponse (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId AddReferencesResponse_Encoding_DefaultXml
        {
            // Holds one status code per requested reference, in request order, so a client matches
            // results to items by index.
            get { return new UANodeId(ObjectIds.AddReferencesResponse_Encoding_DefaultXml); }
        }
        /// <summary>DeleteNodesItem (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId DeleteNodesItem_Encoding_DefaultXml
        {
            // Names one node to delete, plus a DeleteTargetReferences flag that says whether
            // references pointing at that node should be removed as well.
            get { return new UANodeId(ObjectIds.DeleteNodesItem_Encoding_DefaultXml); }
        }
        /// <summary>DeleteNodesRequest (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId DeleteNodesRequest_Encoding_DefaultXml
        {
            // Carries the list of DeleteNodesItem entries. Its XML encoding id is taken directly
            // from the stack constant, with no translation.
            get { return new UANodeId(ObjectIds.DeleteNodesRequest_Encoding_DefaultXml); }
        }
        /// <summary>DeleteNodesResponse (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId DeleteNodesResponse_Encoding_DefaultXml
        {
            // As with AddReferences, the response gives one status code per item, in the order the
            // items were sent.
            get { return new UANodeId(ObjectIds.DeleteNodesResponse_Encoding_DefaultXml); }
        }
        /// <summary>DeleteReferencesItem (Xml encoding)</summary>
        [NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public static UANodeId DeleteReferencesItem_Encoding_DefaultXml
        {
            // Describes one reference to remove by source, reference type, direction and target.
            // Its DeleteBidirectional flag chooses whether the opposite-direction reference is
            // removed too.
            get { return new UANodeId(ObjectIds.DeleteReferencesItem_Encoding_DefaultXml); }
        }
    }
    // ReSharper restore InconsistentNaming
}
