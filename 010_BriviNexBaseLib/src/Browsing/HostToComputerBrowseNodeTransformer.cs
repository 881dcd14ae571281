/*
 * Converts browse nodes and node types between the host form and the computer form in both
 * directions. HostFromComputerBrowseable builds its base transformer from it. TransformObject and
 * TransformType map host to computer, and the Back variants map computer to host. Any other node
 * or type passes through unchanged, so mixed nodes from a base browseable need no prior sorting.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Implements transformation of a "host" browse node to a "computer" browse node and vice versa.
    /// </summary>
    internal class HostToComputerBrowseNodeTransformer : IObjectTransformer
    {
        #region Implementation of IObjectTransformer

        [NotNull]
        public object TransformBackObject([NotNull] object browseNode)
        {
            // The as-cast gives null for anything that is not a computer node, and such nodes are
            // returned as they are rather than rejected.
            var computerBrowseNode = browseNode as ComputerBrowseNode;
            if (computerBrowseNode == null)
                return (browseNode);
            return
                HostBrowseNode.FromComputerBrowseNode(computerBrowseNode);
        }

        [NotNull]
        public object TransformObject([NotNull] object browseNode)
        {
            // Same pass-through rule as TransformBackObject, in the host-to-computer direction.
            var hostBrowseNode = browseNode as HostBrowseNode;
            if (hostBrowseNode == null)
                return (browseNode);
            return (ComputerBrowseNode.FromHostBrowseNode(hostBrowseNode));
        }

        [NotNull]
        public Type TransformBackType([NotNull] Type type)
        {
            // The Type equality matches only the exact class, so a type derived from
            // ComputerBrowseNode is returned unchanged.
            if (type == typeof(ComputerBrowseNode))
                return (typeof(HostBrowseNode));
            return (type);
        }

        [NotNull]
        public Type TransformType([NotNull] Type type)
        {
            if (type == typeof(HostBrowseNode))
                return (typeof(ComputerBrowseNode));
            return (type);
        }

        #endregion
    }
}
