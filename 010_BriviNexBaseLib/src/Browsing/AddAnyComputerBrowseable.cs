using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <see cref="AddAnyComputerBrowseable"/> class represents an <see cref="IBrowseable"/> class
    /// that adds an "Any" computer node to the leaves of nodes that are not networks or network domains.
    /// </summary>
    [ComVisible(false)]
    public class AddAnyComputerBrowseable : DelegatingBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddAnyComputerBrowseable"/> class.
        /// </summary>
        /// <param name="baseBrowseable">
        /// The base browseable that provides actual browsing implementation beneath "Any".
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AddAnyComputerBrowseable([NotNull] IBrowseable baseBrowseable)
            : base(baseBrowseable)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
        }

        /// <summary>
        /// Browses the leaf nodes for given <paramref name="parentNode" />.
        /// </summary>
        /// <param name="parentNode">
        /// The parent node for which the leaves are to be browsed.
        /// </param>
        /// <param name="nodeFilter">
        /// The node filter to use.
        /// This is an <see cref="IBrowseFilter">opaque data structure</see> whose contents depend on the type of <see cref="IBrowseable"/> used.
        /// </param>
        /// <param name="leaves">
        /// When the method call is successful, a sequence of objects that represent the leaf nodes of the <paramref name="parentNode"/>.
        /// </param>
        /// <param name="exceptions">
        /// When the method call is successful, a sequence of exceptions encountered when browsing the leaves,
        /// which may be empty or <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </param>
        public override void BrowseLeaves(object parentNode, object nodeFilter, out IEnumerable<object> leaves, out IEnumerable<System.Exception> exceptions)
        {
            // Normally, there can be no leaves under a computer.
            var networkBrowseNode = parentNode as ComputerBrowseNode;
            // An "Any" computer has no leaves, so an empty result is returned without calling the
            // base.
            if ((networkBrowseNode != null) && networkBrowseNode.IsAny)
            {
                // New empty lists are returned, so the caller gets non-null sequences.
                leaves = new List<object>();
                exceptions = new List<System.Exception>();
                return;
            }

            // Other nodes
            IEnumerable<object> baseLeaves;
            base.BrowseLeaves(parentNode, nodeFilter, out baseLeaves, out exceptions);
            // Domains and networks keep the base leaves unchanged; every other parent, including a
            // null one, gets the "Any" computer appended after the base leaves.
            if (!(parentNode is NetworkDomainBrowseNode))
            {
                // All nodes (servers) that are not domains or networks themselves get "Any" appended.
                leaves = baseLeaves.Append(ComputerBrowseNode.Any);
            }
            else
            {
                // Domains and networks get their usual list.
                leaves = baseLeaves;
            }
        }
    }
}
