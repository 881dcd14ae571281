using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Graphs;
using BriviNex.EasyOpc.UA.Graphs;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Extensions
{
    /// <summary>
    /// Extensions to the <see cref="EasyUAClient"/> class.
    /// </summary>
    public static class EasyUAClientExtension
    {
        #region Common - internal

        /// <summary>
        /// Reads the data type.
        /// </summary>
        /// <returns>Read data type.</returns>
        [NotNull, SuppressMessage("Microsoft.Performance",
            "CA1811:AvoidUncalledPrivateCode")]
        internal static UANodeId ReadDataType([NotNull] this EasyUAClient client, [NotNull] UANodeArguments nodeArguments)
        {
            // The cast throws InvalidCastException if the server returns a value that is not a
            // node ID; a null value passes the cast and is caught below.
            UANodeId dataType = (UANodeId)client.ReadValue(nodeArguments, UAAttributeId.DataType);
            if (dataType == null)
                throw new UAException(Resource1.EasyUAClientExtension_ReadDataType_NullDataTypeReturned);
            return dataType;
        }

        /// <summary>
        /// Reads the data type.
        /// </summary>
        /// <returns>Read data type.</returns>
        [NotNull, SuppressMessage("Microsoft.Performance",
            "CA1811:AvoidUncalledPrivateCode")]
        internal static UANodeId ReadDataType([NotNull] this EasyUAClient client, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Builds node arguments from the pair so both overloads share one read path and one
            // null check.
            return ReadDataType(client, new UANodeArguments(endpointDescriptor, nodeDescriptor));
        }

        /// <summary>
        /// Reads the Value Rank.
        /// </summary>
        /// <returns>Read Value Rank.</returns>
        [SuppressMessage("Microsoft.Performance",
            "CA1811:AvoidUncalledPrivateCode")]
        internal static int ReadValueRank([NotNull] this EasyUAClient client, [NotNull] UANodeArguments nodeArguments)
        {
            // The raw value is checked before unboxing because unboxing null to int would throw
            // NullReferenceException instead of a UAException.
            object rawValueRank = client.ReadValue(nodeArguments, UAAttributeId.ValueRank);
            if (rawValueRank == null)
                throw new UAException(Resource1.EasyUAClientExtension_ReadValueRank_NullValueRankReturned);
            // Unboxing needs the boxed value to be exactly an int; another numeric type throws
            // InvalidCastException.
            int valueRank = (int)rawValueRank;
            // A server can return an integer outside the values UAUtilities accepts, so the read
            // value is validated before callers use it.
            if (!UAUtilities.IsValidValueRank(valueRank))
                throw new UAException(Resource1.EasyUAClientExtension_ReadValueRank_InvalidValueRankReturned);
            return valueRank;
        }

        /// <summary>
        /// Reads the Value Rank.
        /// </summary>
        /// <returns>Read Value Rank.</returns>
        [SuppressMessage("Microsoft.Performance",
            "CA1811:AvoidUncalledPrivateCode")]
        internal static int ReadValueRank([NotNull] this EasyUAClient client, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Builds node arguments from the pair so both overloads share one read path and one
            // validation.
            return ReadValueRank(client, new UANodeArguments(endpointDescriptor, nodeDescriptor));
        }

        #endregion

        #region Common - public

        /// <summary>
        /// Returns a .NET enumerable collection of all positions
        /// in the UA node tree that originates at the specified node.
        /// </summary>
        /// <param name="easyUAClient">Easy client.</param>
        /// <param name="endpointDescriptor">UA endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Starting node for the tree search.</param>
        /// <returns>Collection of tree positions.</returns>
        [NotNull]
        public static IEnumerable<UATreePosition> TraverseNodeTree([NotNull] this EasyUAClient easyUAClient,
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            Requires.NotNull(easyUAClient, nameof(easyUAClient));
            Requires.NotNull(endpointDescriptor, nameof(endpointDescriptor));
            Requires.NotNull(nodeDescriptor, nameof(nodeDescriptor));

            // Defaults to data nodes, so only the nodes that browse filter accepts are returned,
            // not every node under the start.
            return TraverseNodeTree(easyUAClient, endpointDescriptor, nodeDescriptor,
                UABrowseParameters.DataNodes);
        }

        /// <summary>
        /// Returns a .NET enumerable collection of all positions
        /// in the UA node tree that originates at the specified node.
        /// </summary>
        /// <param name="easyUAClient">Easy client.</param>
        /// <param name="endpointDescriptor">UA endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Starting node for the browsing before starting the search.</param>
        /// <param name="browseParameters">Browse parameters.</param>
        /// <returns>Collection of tree positions.</returns>
        [NotNull]
        public static IEnumerable<UATreePosition> TraverseNodeTree([NotNull] this EasyUAClient easyUAClient,
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UABrowseParameters browseParameters)
        {
            Requires.NotNull(easyUAClient, nameof(easyUAClient));
            Requires.NotNull(endpointDescriptor, nameof(endpointDescriptor));
            Requires.NotNull(nodeDescriptor, nameof(nodeDescriptor));
            Requires.NotNull(browseParameters, nameof(browseParameters));

            // The delegate captures the endpoint and browse parameters, so every level of the tree
            // is browsed with the same filter; only the node being expanded changes from call to
            // call.
            UATreeEnumerable treeEnumerable = new UATreeEnumerable(delegate(UANodeDescriptor aNodeId)
            {
                return easyUAClient.BrowseNodes(endpointDescriptor, aNodeId, browseParameters);
            }, nodeDescriptor);

            // The tree is browsed only as the result is enumerated, and each enumeration browses
            // the server again, so a caller that needs the positions more than once should copy
            // them first.
            return new TreeTraversalEnumerable<UATreePosition>(treeEnumerable);
        }

        #endregion

        #region Type System - internal

        /// <summary>
        /// Queries the type definition for a specified UA node.
        /// </summary>
        /// <param name="client">Easy client.</param>
        /// <param name="endpointDescriptor">UA endpoint descriptor.</param>
        /// <param name="nodeDescriptor">UA node descriptor.</param>
        /// <returns>Type definition.</returns>
        /// <exception cref="UAException">Single forward HasTypeDefinition reference was not found, or other UA-specific error occurred. Inspect <see cref="UAException.MethodResult"/> for details.</exception>
        [NotNull]
        internal static UANodeId QueryTypeDefinition([NotNull] this EasyUAClient client, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Only a forward HasTypeDefinition reference to an object type or variable type
            // qualifies, so an object or variable node yields exactly its type definition.
            UABrowseParameters browseParameters = new UABrowseParameters(UANodeClass.ObjectType | UANodeClass.VariableType,
                new[] { UAReferenceTypeIds.HasTypeDefinition }, false);
            // Zero or several matches raise a UAException instead of returning a guess.
            UANodeElement nodeElement = BrowseSingleNode(client, endpointDescriptor, nodeDescriptor, browseParameters);
            return nodeElement.NodeId;
        }

        #endregion

        #region Miscellaneous - private

        /// <summary>
        /// Browses for exactly one node, starting at this node.
        /// </summary>
        /// <param name="client">Easy client.</param>
        /// <param name="endpointDescriptor">UA endpoint descriptor.</param>
        /// <param name="nodeDescriptor">UA node descriptor.</param>
        /// <param name="browseParameters">Browse parameters.</param>
        /// <returns>Found node element.</returns>
        [NotNull]
        private static UANodeElement BrowseSingleNode([NotNull] this EasyUAClient client, 
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor, 
            [NotNull] UABrowseParameters browseParameters)
        {
            UANodeElementCollection elements = client.BrowseNodes(endpointDescriptor, nodeDescriptor, browseParameters);
            int count = elements.Count;
            // An empty result means the node has no reference matching the parameters; this is
            // reported rather than returning null, so callers can rely on the non-null contract.
            if (count == 0)
                throw new UAException(Resource1.EasyUAClientExtension_BrowseSingleNode_NoNodesReturned);
            // More than one match would make the answer ambiguous, so this fails instead of
            // silently picking the first element.
            if (count > 1)
                throw new UAException(Resource1.EasyUAClientExtension_BrowseSingleNode_MultipleNodesReturned);

            return elements[0];
        }

        #endregion
    }
}
