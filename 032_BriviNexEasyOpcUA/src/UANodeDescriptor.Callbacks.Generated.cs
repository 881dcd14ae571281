/*
 * Keeps UANodeDescriptor's invariant and callbacks. The invariant is that both the browse path and
 * the node ID field stay non-null. The node ID change handler and OnPropertyChanged check their
 * arguments. After deserialization the handler is reattached to the node ID and the object is
 * marked constructed, because deserialization does not run the constructors that normally do both.
 */
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region Class UANodeDescriptor

    public partial class UANodeDescriptor
    {
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_browsePath != (BriviNex.EasyOpc.UA.AddressSpace.UABrowsePath) null);
            Contract.Invariant(_nodeId != (BriviNex.EasyOpc.UA.AddressSpace.UANodeId) null);
        }

        private void NodeIdOnPropertyChanged(
            [NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(sender, nameof(sender));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyChangedEventArgs, nameof(propertyChangedEventArgs));
        }

        // OnDeserializedMethod

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
            // Set after subscribing, so that the NodeId setter knows a handler is attached to the
            // current node ID and can move it.
            _constructed = true;
        }

        private void OnPropertyChanged([NotNull] string propertyName)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
        }
    }

    #endregion //Class UANodeDescriptor
}
