using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Represents a DA (Data Access) node representing a DA property in the address space browser treeview.
    /// </summary>
    [Facet("BriviNex.EasyOpc.DataAccess.Forms.Browsing.DAPropertyBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IDAPropertyBrowseNode
    {
        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor"/> structure that describes the parent node of this <see cref="IDAPropertyBrowseNode"/>.
        /// </summary>
        [NotNull]
        DANodeDescriptor NodeDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyDescriptor"/> structure that describes the DA property that this <see cref="IDAPropertyBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        DAPropertyDescriptor PropertyDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.DataAccess.AddressSpace.DAPropertyElement"/> object associated with this browse node.
        /// </summary>
        [CanBeNull]
        DAPropertyElement PropertyElement { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="IDAPropertyBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
