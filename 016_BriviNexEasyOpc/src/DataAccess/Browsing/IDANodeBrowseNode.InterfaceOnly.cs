using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Facets;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    // ReSharper disable once CheckNamespace
    /// <summary>
    ///     Interface to view model of a node in DA address space browsing (resulting from Browse Nodes task).
    /// </summary>
    [System.Diagnostics.Contracts.ContractClass(typeof(IDANodeBrowseNodeContract))]
    [Facet("BriviNex.EasyOpc.DataAccess.Forms.Browsing.IDANodeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004, typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public interface IDANodeBrowseNode
    {
        /// <summary>
        ///     Gets NodeDescriptor.
        /// </summary>
        /// <value> The <see cref="DANodeDescriptor" />. </value>
        [NotNull]
        DANodeDescriptor NodeDescriptor { get; }

        /// <summary>
        ///     Gets NodeElement.
        /// </summary>
        /// <value> The <see cref="DANodeElement" />. </value>
        [CanBeNull]
        DANodeElement NodeElement { get; }

        /// <summary>
        ///     Gets ServerDescriptor.
        /// </summary>
        /// <value> The <see cref="EasyOpc.ServerDescriptor" />. </value>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
