using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Represents a A&amp;E (Alarms &amp; Events) address space node in the address space browser treeview.
    /// </summary>
    [Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.IAENodeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IAENodeBrowseNode
    {
        /// <summary>
        /// Gets the <see cref="AENodeDescriptor"/> structure that describes the node that this <see cref="IAENodeBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        AENodeDescriptor NodeDescriptor { get; }

        /// <summary>
        /// Gets the <see cref="AENodeElement"/> object associated with this browse node.
        /// </summary>
        [CanBeNull]
        AENodeElement NodeElement { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="IAENodeBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
