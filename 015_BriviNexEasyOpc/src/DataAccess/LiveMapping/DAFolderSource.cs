using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping source that is an OPC-DA folder (branch) in a server.
    /// </summary>
    public abstract class DAFolderSource : AbstractMappingSource
    {
        protected DAFolderSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
        }

        /// <summary>The OPC server of the folder.</summary>
        [NotNull]
        [Description("The OPC server of the folder.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>The OPC node of the folder.</summary>
        [NotNull]
        [Description("The OPC node of the folder.")]
        public DANodeDescriptor NodeDescriptor { get; private set; }
    } // DAFolderSource
}
