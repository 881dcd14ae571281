using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping source that is an OPC-DA item in a server.
    /// </summary>
    public abstract class DAItemSource : AbstractMappingSource
    {
        protected DAItemSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor)
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = itemDescriptor;
        }

        /// <summary>The OPC server involved in the operation.</summary>
        [NotNull]
        [Description("The OPC server involved in the operation.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>The OPC node (item) involved in the operation.</summary>
        [NotNull]
        [Description("The OPC node involved in the operation.")]
        public DANodeDescriptor NodeDescriptor { get; private set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            var other = (DAItemSource)obj;
            return Equals(other.ServerDescriptor, ServerDescriptor) && Equals(other.NodeDescriptor, NodeDescriptor);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (ServerDescriptor.GetHashCode() * 397) ^ NodeDescriptor.GetHashCode();
            }
        }
    } // DAItemSource
}
