using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping of a member to an OPC-DA folder (branch); the mappings of the member's object are its children.
    /// </summary>
    public abstract class DAFolderMapping : AbstractMapping
    {
        protected DAFolderMapping([CanBeNull] AbstractMapping parent)
            : base(parent)
        {
        }

        /// <summary>The source of this mapping.</summary>
        [CanBeNull]
        public new DAFolderSource MappingSource
        {
            get { return (DAFolderSource)base.MappingSource; }
            internal set { base.MappingSource = value; }
        }
    } // DAFolderMapping
}
