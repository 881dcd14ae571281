/*
 * Declares argument and result contracts for extension methods on EasyUAClient that take an
 * endpoint plus a node descriptor, or bundled node arguments, and yield a node id, a sequence of
 * tree positions or a node element. Each method first checks every argument for null and then
 * declares that its result is non-null; only the two ReadDataType overloads also reject a node
 * descriptor whose IsNull is true. The class keeps no fields, so there is no shared state and no
 * required call order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.UA.Graphs;

namespace BriviNex.EasyOpc.UA.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="EasyUAClient"/>.
    /// </summary>
    public static class EasyUAClientExtension
    {
        /// <summary>
        /// CA1811 flags non-public members that have no callers; this attribute silences that
        /// warning for an internal method.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [NotNull]
        internal static UANodeId ReadDataType
        (
            [NotNull] this EasyUAClient client,
            [NotNull] UANodeArguments nodeArguments
        )
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.RequiresNotNull(nodeArguments, nameof(nodeArguments));
            // The null disjunct keeps the condition from dereferencing nodeArguments when it is
            // null, so the descriptor rule applies only to a non-null argument; the last string
            // repeats the condition as text.
            Contract.Requires<ArgumentException>(((nodeArguments == null) || (!nodeArguments.NodeDescriptor.IsNull)),
                "Node descriptor is a null descriptor.",
                @"
                (nodeArguments == null) || !nodeArguments.NodeDescriptor.IsNull");
            // The non-null postcondition matches the [NotNull] attribute on the return value, so
            // callers may skip null checks on the result.
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [NotNull]
        internal static UANodeId ReadDataType
        (
            [NotNull] this EasyUAClient client,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
        )
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // This is the same descriptor rule as in the other overload, but with no null guard,
            // because the descriptor is checked for null just before.
            Contract.Requires<ArgumentException>(!nodeDescriptor.IsNull, "Node descriptor is a null descriptor.",
                "!nodeDescriptor.IsNull");
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        /// <summary>
        /// This overload takes no browse parameters; the overload below adds browseParameters and
        /// requires it to be non-null as well.
        /// </summary>
        [NotNull]
        public static IEnumerable<UATreePosition> TraverseNodeTree
        (
            [NotNull] this EasyUAClient easyUAClient,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
        )
        {
            ContractUtils.RequiresNotNull(easyUAClient, nameof(easyUAClient));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.EnsuresNotNullResult<IEnumerable<UATreePosition>>();
            return default(IEnumerable<UATreePosition>);
        }

        [NotNull]
        public static IEnumerable<UATreePosition> TraverseNodeTree
        (
            [NotNull] this EasyUAClient easyUAClient,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UABrowseParameters browseParameters
        )
        {
            ContractUtils.RequiresNotNull(easyUAClient, nameof(easyUAClient));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(browseParameters, nameof(browseParameters));
            ContractUtils.EnsuresNotNullResult<IEnumerable<UATreePosition>>();
            return default(IEnumerable<UATreePosition>);
        }

        /// <summary>
        /// Unlike ReadDataType, this method checks only for null references and does not reject a
        /// descriptor whose IsNull is true.
        /// </summary>
        [NotNull]
        internal static UANodeId QueryTypeDefinition
        (
            [NotNull] this EasyUAClient client,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
        )
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        /// <summary>
        /// Being private, this extension can be called only from inside this class, and it requires
        /// all four arguments to be non-null.
        /// </summary>
        [NotNull]
        private static UANodeElement BrowseSingleNode
        (
            [NotNull] this EasyUAClient client,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UABrowseParameters browseParameters
        )
        {
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(browseParameters, nameof(browseParameters));
            ContractUtils.EnsuresNotNullResult<UANodeElement>();
            return default(UANodeElement);
        }
    }
}
