using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// The context in which members are mapped to OPC Data Access: the server, the node and the parameters of the operations.
    /// </summary>
    public class DAMappingContext : AbstractMappingContext
    {
        public DAMappingContext()
        {
            ServerDescriptor = new ServerDescriptor();
            GroupParameters = new DAGroupParameters();
            ReadParameters = new DAReadParameters();
        }

        public DAMappingContext([NotNull] DAMappingContext template)
            : base(template)
        {
            ContractUtils.RequiresNotNull(template, "template");
            ServerDescriptor = template.ServerDescriptor;
            NodeDescriptor = template.NodeDescriptor;
            GroupParameters = template.GroupParameters;
            ReadParameters = template.ReadParameters;
        }

        /// <summary>The OPC server of the mapped members.</summary>
        [CanBeNull]
        public ServerDescriptor ServerDescriptor { get; set; }

        /// <summary>The OPC node of the mapped members (null if not determined yet).</summary>
        [CanBeNull]
        public DANodeDescriptor NodeDescriptor { get; set; }

        /// <summary>The subscription parameters, such as the requested update rate.</summary>
        [CanBeNull]
        public DAGroupParameters GroupParameters { get; set; }

        /// <summary>The read parameters (such as data source or value age).</summary>
        [CanBeNull]
        public DAReadParameters ReadParameters { get; set; }
    } // DAMappingContext
}
