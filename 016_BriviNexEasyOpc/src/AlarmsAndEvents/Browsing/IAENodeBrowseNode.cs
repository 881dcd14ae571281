using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    // ReSharper disable once CheckNamespace

    /// <summary>
    ///     Interface to view model of a node in AE address space browsing (resulting from Browse Event Nodes and Start/Add tasks).
    /// </summary>
    [Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.IAENodeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004, typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [System.Diagnostics.Contracts.ContractClass(typeof(IAENodeBrowseNodeContract))]
    public interface IAENodeBrowseNode
    {
        /// <summary>
        ///     Gets NodeDescriptor.
        /// </summary>
        /// <value> The <see cref="AENodeDescriptor" />. </value>
        [NotNull]
        AENodeDescriptor NodeDescriptor { get; }

        /// <summary>
        ///     Gets NodeElement.
        /// </summary>
        /// <value> The <see cref="AENodeElement" />. </value>
        [CanBeNull]
        AENodeElement NodeElement { get; }

        /// <summary>
        ///     Gets ServerDescriptor.
        /// </summary>
        /// <value> The <see cref="ServerDescriptor" />. </value>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
