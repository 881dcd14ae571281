using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// Implements <see cref="IBrowseable"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// When newly instantiated, an operative instance of this class does not take
    /// ownership of the the base <see cref="IBrowseable"/>
    /// interface passed as a constructor argument.
    /// When the instantiating code passes the only remaining reference to
    /// the base browseable interface to a new instance of an <i>operative</i>
    /// browseable class, the ownership of the base browser is transferred to the new object.
    /// Details of this "operative pattern" are described in a corresponding
    /// architectural section of this documentation.
    /// </para>
    /// </remarks>
    /// <threadsafety static="true" instance="true" />
    /// <seealso cref="HostBrowseNode" />
    /// <seealso cref="ComputerBrowseNode" />
    [ComVisible(false)]
    public class HostFromComputerBrowseable : ObjectTransformerBrowseable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HostFromComputerBrowseable" /> class.
        /// </summary>
        /// <param name="baseBrowseable">
        /// A base <see cref="IBrowseable" /> instance this object is related to.
        /// </param>
        /// <remarks>
        ///  Details of the operative pattern involving this constructor are described in a corresponding
        ///  architectural section of this documentation.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="baseBrowseable" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
        public HostFromComputerBrowseable([NotNull] IBrowseable baseBrowseable) :
            base(baseBrowseable, new HostToComputerBrowseNodeTransformer())
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
        }
    }
}
