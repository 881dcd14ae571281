using JetBrains.Annotations;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    // ReSharper disable once CheckNamespace
    /// <summary>
    ///     Interface to view model of an access path node in DA address space browsing (resulting from Browse Access Paths task).
    /// </summary>
    [System.Diagnostics.Contracts.ContractClass(typeof(IDAAccessPathBrowseNodeContract))]
    public interface IDAAccessPathBrowseNode
    {
        /// <summary>
        ///     Gets AccessPath.
        /// </summary>
        /// <value> The access path. </value>
        [NotNull]
        string AccessPath { get; }

        /// <summary>
        ///     Gets NodeDescriptor.
        /// </summary>
        /// <value> The <see cref="DANodeDescriptor" />. </value>
        [NotNull]
        DANodeDescriptor NodeDescriptor { get; }

        /// <summary>
        ///     Gets ServerDescriptor.
        /// </summary>
        /// <value> The <see cref="EasyOpc.ServerDescriptor" />. </value>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }
    }
}
