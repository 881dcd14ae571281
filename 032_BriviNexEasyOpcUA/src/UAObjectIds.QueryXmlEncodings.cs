/*
 * Exposes, as read-only static properties of the partial class UAObjectIds, the node ids of the
 * Default XML encoding objects for a run of OPC UA data types. These run from the
 * TranslateBrowsePathsToNodeIds, RegisterNodes and UnregisterNodes messages, through endpoint and
 * certificate structures, to the query, content-filter and QueryFirst structures. Every getter
 * follows the same two steps: it calls ContractUtils.EnsuresNotNullResult for UANodeId, then wraps
 * the matching Opc.Ua.ObjectIds member of the OPC Foundation stack in a new UANodeId. Nothing is
 * cached or shared between the properties, so they can be read in any order and each read yields
 * its own wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace BriviNex.EasyOpc.UA
{
	public static partial class UAObjectIds
	{
		/// <summary>
		/// Default XML encoding id of the TranslateBrowsePathsToNodeIds response. In OPC UA, an
		/// XML-encoded extension object carries such an id so that a decoder knows which structure
		/// its body holds. Every property below repeats this exact attribute set. The
		/// SuppressMessage entries only silence code-analysis rules about the Xml casing and the
		/// underscore names, and have no effect at run time.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml
		{
			// The value is computed on each access rather than stored in a field, and there is no
			// setter, so callers cannot replace the id.
			get
			{
				// The call takes only a type argument and no value, so it cannot inspect the
				// object built on the next line. It stands at the top of the getter, ahead of the
				// return, as it does in every property here, and restates the NotNull annotation
				// as a contract.
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// A fresh UANodeId is constructed on every read, so two reads give two separate
				// instances. A caller that compares by reference, or wants to avoid repeated
				// allocation in a loop, should keep the returned value.
				return new UANodeId(Opc.Ua.ObjectIds.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the RegisterNodes request, in which a client lists nodes it
		/// means to access repeatedly so the server can prepare them.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId RegisterNodesRequest_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// Only the Opc.Ua.ObjectIds member differs between these getters. Adding another
				// encoding id means copying one block and changing the property name and this
				// member together. A mismatch between them would still compile and would hand out
				// the other type's id.
				return new UANodeId(Opc.Ua.ObjectIds.RegisterNodesRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the RegisterNodes response, the reply holding the node ids
		/// the server returns for the registered nodes, which the client may use in place of the
		/// originals.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId RegisterNodesResponse_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.RegisterNodesResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the UnregisterNodes request, which releases nodes registered
		/// earlier through RegisterNodes. It is the counterpart of the request id two properties
		/// above.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId UnregisterNodesRequest_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.UnregisterNodesRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the UnregisterNodes response. Its body holds only the
		/// standard response header, so in XML this id is what distinguishes it from other bare
		/// responses.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId UnregisterNodesResponse_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.UnregisterNodesResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of EndpointConfiguration. That structure holds transport
		/// settings for an endpoint, such as the operation timeout, whether binary encoding is
		/// used, and the message, string, array and byte-string size limits.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId EndpointConfiguration_Encoding_DefaultXml
		{
			// Like every getter here, it has no parameters and no branches, so there is no input
			// to validate. Any exception could come only from the contract call or the UANodeId
			// constructor.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.EndpointConfiguration_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of SupportedProfile, the structure that describes one
		/// conformance profile a product claims, including the organization, profile URI and
		/// compliance level.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId SupportedProfile_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.SupportedProfile_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of SoftwareCertificate. That structure identifies a product and
		/// its vendor, and lists SupportedProfile entries like the one above.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId SoftwareCertificate_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.SoftwareCertificate_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of QueryDataDescription, one entry of the data a query should
		/// return. It names a relative path, an attribute id and an index range for the value.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId QueryDataDescription_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.QueryDataDescription_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of NodeTypeDescription. It names a type definition node to
		/// query, says whether subtypes are included, and lists the QueryDataDescription entries to
		/// return for each matching node.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId NodeTypeDescription_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.NodeTypeDescription_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of QueryDataSet, one row of a query result. It holds the node
		/// id, its type definition and the values that were asked for through the data
		/// descriptions, in the same order.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId QueryDataSet_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.QueryDataSet_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of NodeReference. It gives a node together with a reference
		/// type, a direction and the referenced nodes, and appears in query results beside the data
		/// sets.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId NodeReference_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.NodeReference_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ContentFilterElement, which holds one filter operator and its
		/// operands. Elements are gathered into the ContentFilter whose id follows.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ContentFilterElement_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ContentFilterElement_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ContentFilter, an array of elements. The first element is the
		/// root of the expression, and the other elements are reached by index through element
		/// operands.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ContentFilter_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ContentFilter_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of FilterOperand, the abstract base of the four operand
		/// structures whose ids follow. An operand in XML is encoded under its concrete structure's
		/// id.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId FilterOperand_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.FilterOperand_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ElementOperand, which holds an index into the ContentFilter's
		/// element array so that one element can use another's result. For example, index 1 refers
		/// to the second element.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ElementOperand_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ElementOperand_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of LiteralOperand, which carries a constant value that the
		/// filter operator compares against.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId LiteralOperand_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.LiteralOperand_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of AttributeOperand. It selects a value through a node id, an
		/// alias, a relative browse path, an attribute id and an index range, and is used mainly in
		/// query filters.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId AttributeOperand_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.AttributeOperand_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of SimpleAttributeOperand. It selects a value by a type
		/// definition id, a list of qualified browse names, an attribute id and an index range, as
		/// used in event filter select and where clauses.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId SimpleAttributeOperand_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.SimpleAttributeOperand_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ContentFilterElementResult. It holds a status for one filter
		/// element plus a status code and diagnostic info per operand, in the same order as the
		/// operands of that element.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ContentFilterElementResult_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ContentFilterElementResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ContentFilterResult, which collects one element result per
		/// filter element, plus diagnostic infos, when a server reports problems with a filter.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ContentFilterResult_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ContentFilterResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of ParsingResult. It reports a status for one
		/// NodeTypeDescription, along with status codes and diagnostics for its data descriptions,
		/// in the reply to QueryFirst.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId ParsingResult_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.ParsingResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the QueryFirst request. It carries a view, the node type
		/// descriptions, a content filter, and limits on the number of data sets and references to
		/// return.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId QueryFirstRequest_Encoding_DefaultXml
		{
			// The getter shape is the same as in the properties above. Keeping it uniform lets
			// each of these ids be read the same way, with the same non-null guarantee.
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return new UANodeId(Opc.Ua.ObjectIds.QueryFirstRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// Default XML encoding id of the QueryFirst response. It holds the data sets, a
		/// continuation point for QueryNext, the parsing results and the filter result.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Xml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultXml", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Avoid backward compatibility problems.")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Purely static system defined constant data.")]
		public static UANodeId QueryFirstResponse_Encoding_DefaultXml
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				// As with the request id above, each read allocates its own UANodeId around the
				// stack's member, so a caller that uses it repeatedly should keep the value.
				return new UANodeId(Opc.Ua.ObjectIds.QueryFirstResponse_Encoding_DefaultXml);
			}
		}
	}
}
