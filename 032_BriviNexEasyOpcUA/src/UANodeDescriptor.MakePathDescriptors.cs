using System.Collections.Generic;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public partial class UANodeDescriptor
    {
        #region Methods

        /// <summary>
        /// Makes an enumeration of node descriptors that correspond to the nodes along a browse path.
        /// </summary>
        /// <param name="browsePath">A browse path.</param>
        /// <returns>The enumeration of node descriptors that correspond to the nodes along a browse path.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [JetBrains.Annotations.NotNull]
        public static System.Collections.Generic.IEnumerable<UANodeDescriptor> MakePathDescriptors([JetBrains.Annotations.NotNull] UABrowsePath browsePath)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<BriviNex.EasyOpc.UA.UANodeDescriptor>>();

            // Starts from the same starting node, with no elements yet, and grows one element per
            // step.
            var partialBrowsePath = new UABrowsePath(browsePath.StartingNodeId);
            foreach (UABrowsePathElement browsePathElement in browsePath.Elements)
            {
                System.Diagnostics.Contracts.Contract.Assert(browsePathElement != (UABrowsePathElement) null);
                partialBrowsePath.AppendElement(browsePathElement);
                // Cloned because the partial path keeps changing; without the clone every yielded
                // descriptor would share one path and show the final full path. For a path with
                // elements A/B, this yields descriptors for A and then for A/B.
                yield return new UANodeDescriptor(partialBrowsePath.Clone());
            }
        }

        #endregion //Methods
    }
}
