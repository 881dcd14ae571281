using System.ComponentModel;
using System.Linq;

namespace BriviNex.BaseLib.ObjectSpace
{
    // The counts that 010's NodeCollection uses, from 009's copy of the class.
    public partial class NodeCollection
    {
        /// <summary>
        /// The number of branches in this node collection.
        /// </summary>
        [DefaultValue(0)]
        [Description("The number of branches in this node collection.")]
        public int BranchCount
        {
            // Counts by walking every node, so the cost grows with the collection size.
            get { return this.Count(node => node.IsBranch); }
        }

        /// <summary>
        /// The number of leaves in this node collection.
        /// </summary>
        [DefaultValue(0)]
        [Description("The number of leaves in this node collection.")]
        public int LeafCount
        {
            get { return this.Count(node => node.IsLeaf); }
        }
    } // NodeCollection
} // BriviNex.BaseLib.ObjectSpace
