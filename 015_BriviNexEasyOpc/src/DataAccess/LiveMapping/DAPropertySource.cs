using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping source that is an OPC-DA property of a node in a server.
    /// </summary>
    public abstract class DAPropertySource : AbstractMappingSource
    {
        protected DAPropertySource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(propertyDescriptor, "propertyDescriptor");
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
            PropertyDescriptor = propertyDescriptor;
        }

        /// <summary>The OPC server involved in the operation.</summary>
        [NotNull]
        [Description("The OPC server involved in the operation.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>The OPC node whose property is involved in the operation.</summary>
        [NotNull]
        [Description("The OPC node involved in the operation.")]
        public DANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>The OPC property involved in the operation.</summary>
        [NotNull]
        [Description("The OPC property involved in the operation.")]
        public DAPropertyDescriptor PropertyDescriptor { get; private set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            var other = (DAPropertySource)obj;
            return Equals(other.ServerDescriptor, ServerDescriptor) && Equals(other.NodeDescriptor, NodeDescriptor)
                && Equals(other.PropertyDescriptor, PropertyDescriptor);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (((ServerDescriptor.GetHashCode() * 397) ^ NodeDescriptor.GetHashCode()) * 397) ^ PropertyDescriptor.GetHashCode();
            }
        }
    } // DAPropertySource
}
