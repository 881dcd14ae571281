using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Represents a A&amp;E (Alarms &amp; Events) category node in the address space browser treeview.
    /// </summary>
    [Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.IAECategoryBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IAECategoryBrowseNode
    {
        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AECategoryElement"/> object associated with this browse node.
        /// </summary>
        [CanBeNull]
        AECategoryElement CategoryElement { get; }

        /// <summary>
        /// Gets the category ID of the category represented by this <see cref="BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AECategoryElement"/> object.
        /// </summary>
        long CategoryId { get; }

        /// <summary>
        /// Gets the <see cref="BriviNex.EasyOpc.ServerDescriptor"/> structure that describes OPC server this <see cref="IAECategoryBrowseNode"/> object refers to.
        /// </summary>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
