using BriviNex.BaseLib.Forms.Browsing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Node presentation for the <see cref="HostBrowseNode"/> type.
    /// </summary>
    class UAHostNodePresentation : HostNodePresentation
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UAHostNodePresentation()
        {
        }
    }
}
