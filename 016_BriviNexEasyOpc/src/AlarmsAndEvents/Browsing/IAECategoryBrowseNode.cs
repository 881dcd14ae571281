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
    ///     Interface to view model of a category node in A&amp;E address space browsing (resulting from Browse All Events and
    ///     Start/Add tasks).
    /// </summary>
    [System.Diagnostics.Contracts.ContractClass(typeof(IAECategoryBrowseNodeContract))]
    [Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.IAECategoryBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004, typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IAECategoryBrowseNode
    {
        /// <summary>
        ///     Gets CategoryElement.
        /// </summary>
        /// <value> The <see cref="AECategoryElement" />. </value>
        [CanBeNull]
        AECategoryElement CategoryElement { get; }

        /// <summary>
        ///     Gets CategoryId.
        /// </summary>
        /// <value> The category ID. </value>
        long CategoryId { get; }

        /// <summary>
        ///     Gets ServerDescriptor.
        /// </summary>
        /// <value> The <see cref="EasyOpc.ServerDescriptor" />. </value>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
