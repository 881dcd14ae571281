using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Defines values for a node in the OPC-DA address space, representing an access path.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAAccessPathBrowseNode : IDAAccessPathBrowseNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAAccessPathBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <param name="accessPath">An access path.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serverDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="nodeDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="accessPath"/> is <b>null</b>.</exception>
        public DAAccessPathBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] string accessPath)
        {
            // All three arguments are checked before any property is set, so a failed call leaves
            // no half-built object.
            if (ReferenceEquals(serverDescriptor, null))
                throw new ArgumentNullException(nameof(serverDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            if (ReferenceEquals(nodeDescriptor, null))
                throw new ArgumentNullException(nameof(nodeDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            // A null access path is rejected, but an empty string is accepted and kept.
            if (ReferenceEquals(accessPath, null))
                throw new ArgumentNullException(nameof(accessPath), "value can not be a null reference (Nothing in Visual Basic)");

            // The setters are private and nothing else assigns them, so the values stay fixed
            // after construction.
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
            AccessPath = accessPath;
        }

        /// <summary>
        /// Gets the OPC-DA node descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC-DA node descriptor.")]
        [NotNull]
        public DANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Gets the access path.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the access path.")]
        public string AccessPath { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Shows only the access path, without server or node, for display in lists and
            // property grids.
            return AccessPath;
        }
    }
}
