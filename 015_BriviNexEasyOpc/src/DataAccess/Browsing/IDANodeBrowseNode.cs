using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Represents a DA (Data Access) address space node in the address space browser treeview.
    /// </summary>
    [Facet("BriviNex.EasyOpc.DataAccess.Forms.Browsing.IDANodeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IDANodeBrowseNode
    {
        /// <summary>
        /// Gets the <see cref="DANodeDescriptor"/> structure that describes the node that this <see cref="IDANodeBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        DANodeDescriptor NodeDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="DANodeElement"/> object associated with this browse node.
        /// </summary>
        [CanBeNull]
        DANodeElement NodeElement { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="IDANodeBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
