using JetBrains.Annotations;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.Browsing
{
// ReSharper disable once CheckNamespace
    /// <summary>
    ///     Interface to view model of a server node in server browsing (resulting from Browse Servers task).
    /// </summary>
    [System.Diagnostics.Contracts.ContractClass(typeof(IServerBrowseNodeContract))]
    public interface IServerBrowseNode
    {
        /// <summary>
        ///     Gets ServerDescriptor.
        /// </summary>
        /// <value> The ServerDescriptor. </value>
        [NotNull]
        ServerDescriptor ServerDescriptor { get; }

        /// <summary>
        ///     Gets ServerElement.
        /// </summary>
        /// <value> The ServerElement. </value>
        [CanBeNull]
        ServerElement ServerElement { get; }
    }
}
