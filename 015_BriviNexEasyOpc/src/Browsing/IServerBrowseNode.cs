using JetBrains.Annotations;

namespace BriviNex.EasyOpc.Browsing
{
    /// <summary>
    /// ServerDescriptor is declared non-null. ServerElement may be null, so callers should identify
    /// the server by the descriptor.
    /// </summary>
    public interface IServerBrowseNode
    {
        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="BriviNex.EasyOpc.Browsing.IServerBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerElement"/> object associated with this instance.
        /// </summary>
        [CanBeNull]
        ServerElement ServerElement { get; }
    }
}
