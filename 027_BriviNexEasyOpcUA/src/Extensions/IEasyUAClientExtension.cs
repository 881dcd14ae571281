namespace BriviNex.EasyOpc.UA.Extensions
{
	#region Using directives

	using System;
	using System.Collections.Generic;
	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.EasyOpc.UA.AddressSpace;
	using BriviNex.EasyOpc.UA.OperationModel;
	using BriviNex.BaseLib.Graphs;
	using BriviNex.EasyOpc.UA.Graphs;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;

	#endregion

	/// <summary>
	/// Encapsulates extension methods for <see cref="IEasyUAClient" />.
	/// </summary>
	public static class IEasyUAClientExtension
	{
		#region Internal extension methods

		/// <summary>
		/// Reads the "DataType" attribute value of a node identified by a node descriptor in a node arguments structure.
		/// </summary>
		/// <param name="client">The client interface.</param>
		/// <param name="nodeArguments">The node arguments structure specifying the node. It must contain a non-<c>null</c> <see cref="UANodeArguments.NodeDescriptor"/>.</param>
		/// <returns>The data type NodeId of the node.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[NotNull]
		internal static UANodeId ReadDataType([NotNull] this IEasyUAClient client, [NotNull] UANodeArguments nodeArguments)
		{
			// Client and nodeArguments must both be non-null.
			ContractUtils.RequiresNotNull(client, "client");
			ContractUtils.RequiresNotNull(nodeArguments, "nodeArguments");
			// The null test inside the condition keeps this check from dereferencing nodeArguments
			// if it is null, so a null argument is reported by the check above instead of throwing
			// here.
			Contract.Requires<ArgumentException>(
				(nodeArguments == null) || !nodeArguments.NodeDescriptor.IsNull, "Node descriptor is a null descriptor.");

			// The data type NodeId returned is never null.
			ContractUtils.EnsuresNotNullResult<UANodeId>();
			// The data type comes from the DataType attribute; a null value is reported as an error.
			var dataType = (UANodeId)ReadAttributeValue(client, nodeArguments, UAAttributeId.DataType);
			if (dataType == null)
				throw new UAException(Resource1.EasyUAClientExtension_ReadDataType_NullDataTypeReturned);
			return dataType;
		}

		/// <summary>
		/// Reads the "DataType" attribute value of a node identified by a node descriptor.
		/// </summary>
		/// <param name="client">The client interface.</param>
		/// <param name="endpointDescriptor">The endpoint descriptor.</param>
		/// <param name="nodeDescriptor">The node descriptor.</param>
		/// <returns>The value of the "DataType" attribute.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[NotNull]
		internal static UANodeId ReadDataType(
			[NotNull] this IEasyUAClient client,
			[NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UANodeDescriptor nodeDescriptor)
		{
			// All three arguments are required, and the node descriptor must not be a null
			// descriptor.
			ContractUtils.RequiresNotNull(client, "client");
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			Contract.Requires<ArgumentException>(!nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");

			// The data type NodeId returned is never null.
			ContractUtils.EnsuresNotNullResult<UANodeId>();
			return ReadDataType(client, new UANodeArguments(endpointDescriptor, nodeDescriptor));
		}

		/// <summary>
		/// Convenience method for returning a tree of UA nodes.
		/// </summary>
		/// <param name="easyUAClient">UAClient which discovers the nodes.</param>
		/// <param name="endpointDescriptor">Descriptor of the UA endpoint to browse.</param>
		/// <param name="nodeDescriptor">Descriptor of the first branch node.</param>
		/// <returns>Collection of tree positions encountered during the traversal.</returns>
		[NotNull]
		public static IEnumerable<UATreePosition> TraverseNodeTree(
			[NotNull] this IEasyUAClient easyUAClient,
			[NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UANodeDescriptor nodeDescriptor)
		{
			// Traversal starts at nodeDescriptor and uses the default browse parameters.
			ContractUtils.RequiresNotNull(easyUAClient, "easyUAClient");
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// The result is never null; a tree with no positions is returned as an empty sequence.
			ContractUtils.EnsuresNotNullResult<IEnumerable<UATreePosition>>();
			return TraverseNodeTree(easyUAClient, endpointDescriptor, nodeDescriptor, UABrowseParameters.DataNodes);
		}

		/// <summary>
		/// Convenience method for returning a tree of UA nodes.
		/// </summary>
		/// <param name="easyUAClient">UAClient which discovers the nodes.</param>
		/// <param name="endpointDescriptor">Descriptor of the UA endpoint to browse.</param>
		/// <param name="nodeDescriptor">Descriptor of the first branch node.</param>
		/// <param name="browseParameters">Browse parameters.</param>
		/// <returns>Collection of tree positions encountered during the traversal.</returns>
		[NotNull]
		public static IEnumerable<UATreePosition> TraverseNodeTree(
			[NotNull] this IEasyUAClient easyUAClient,
			[NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UANodeDescriptor nodeDescriptor,
			[NotNull] UABrowseParameters browseParameters)
		{
			// This overload lets the caller supply the browse parameters that control which nodes
			// the traversal visits.
			ContractUtils.RequiresNotNull(easyUAClient, "easyUAClient");
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			ContractUtils.RequiresNotNull(browseParameters, "browseParameters");
			// The result is never null; a tree with no positions is returned as an empty sequence.
			ContractUtils.EnsuresNotNullResult<IEnumerable<UATreePosition>>();
			// The tree is browsed lazily, level by level, with the same browse parameters.
			var treeEnumerable = new UATreeEnumerable(
				aNodeDescriptor => easyUAClient.BrowseNodes(endpointDescriptor, aNodeDescriptor, browseParameters), nodeDescriptor);
			return new TreeTraversalEnumerable<UATreePosition>(treeEnumerable);
		}

		/// <summary>
		/// Queries the type definition of a node identified by a node descriptor.
		/// </summary>
		/// <param name="client">The client interface.</param>
		/// <param name="endpointDescriptor">The endpoint descriptor.</param>
		/// <param name="nodeDescriptor">The node descriptor.</param>
		/// <returns>The type of the definition as a node ID.</returns>
		[NotNull]
		internal static UANodeId QueryTypeDefinition(
			[NotNull] this IEasyUAClient client,
			[NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UANodeDescriptor nodeDescriptor)
		{
			// Unlike ReadDataType, this method does not reject a null descriptor through a
			// contract.
			ContractUtils.RequiresNotNull(client, "client");
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// The type definition NodeId returned is never null.
			ContractUtils.EnsuresNotNullResult<UANodeId>();
			// Only a forward HasTypeDefinition reference to an object type or variable type qualifies.
			var browseParameters = new UABrowseParameters(UANodeClass.ObjectType | UANodeClass.VariableType,
				new[] { UAReferenceTypeIds.HasTypeDefinition }, false);
			UANodeElement nodeElement = BrowseSingleNode(client, endpointDescriptor, nodeDescriptor, browseParameters);
			return nodeElement.NodeId;
		}

		#endregion

		#region Private extension methods

		/// <summary>
		/// Browses for a single node.
		/// </summary>
		/// <param name="client">The client interface.</param>
		/// <param name="endpointDescriptor">The endpoint descriptor.</param>
		/// <param name="nodeDescriptor">The node descriptor.</param>
		/// <param name="browseParameters">The browse parameters.</param>
		/// <returns>
		/// The node element that was returned.
		/// </returns>
		[NotNull]
		private static UANodeElement BrowseSingleNode(
			[NotNull] this IEasyUAClient client,
			[NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UANodeDescriptor nodeDescriptor,
			[NotNull] UABrowseParameters browseParameters)
		{
			// The browse must produce exactly one node element. The resource strings in this
			// namespace hold the error messages for the case where no nodes are returned and for
			// the case where multiple nodes are returned.
			ContractUtils.RequiresNotNull(client, "client");
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			ContractUtils.RequiresNotNull(browseParameters, "browseParameters");
			// The node element returned is never null.
			ContractUtils.EnsuresNotNullResult<UANodeElement>();
			UANodeElementCollection elements = client.BrowseNodes(endpointDescriptor, nodeDescriptor, browseParameters);
			if (elements.Count == 0)
				throw new UAException(Resource1.EasyUAClientExtension_BrowseSingleNode_NoNodesReturned);
			if (elements.Count > 1)
				throw new UAException(Resource1.EasyUAClientExtension_BrowseSingleNode_MultipleNodesReturned);
			return elements[0];
		}

		/// <summary>
		/// Reads the value of an attribute of a node; a failed read throws its exception.
		/// </summary>
		[CanBeNull]
		private static object ReadAttributeValue([NotNull] IEasyUAClient client, [NotNull] UANodeArguments nodeArguments,
			UAAttributeId attributeId)
		{
			UAAttributeDataResult attributeDataResult = client.ReadMultiple(new[]
			{
				new UAReadArguments(nodeArguments.EndpointDescriptor, nodeArguments.NodeDescriptor, attributeId)
			})[0];
			if (!attributeDataResult.Succeeded)
				throw attributeDataResult.Exception;
			return attributeDataResult.AttributeData.Value;
		}

		#endregion
	}
}
