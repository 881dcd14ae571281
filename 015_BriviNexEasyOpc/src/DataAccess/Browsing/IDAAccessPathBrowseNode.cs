using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Every member is declared non-null and there is no element property. The node is identified
    /// by AccessPath together with NodeDescriptor and ServerDescriptor.
    /// </summary>
    public interface IDAAccessPathBrowseNode
    {
        /// <summary>
        /// Gets the access path that this node represents.
        /// </summary>
        [NotNull]
        string AccessPath { get; }

        /// <summary>
        /// Gets the <see cref="DANodeDescriptor"/> structure that describes the node that this <see cref="IDAAccessPathBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        DANodeDescriptor NodeDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="IDAAccessPathBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
