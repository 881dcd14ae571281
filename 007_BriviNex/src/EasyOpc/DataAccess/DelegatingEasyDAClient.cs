using System;
using System.Collections.Generic;
using System.ComponentModel;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// An OPC Data Access client that hands every operation to an inner client.
    /// </summary>
    [ToolboxItem(false)]
    public class DelegatingEasyDAClient : Component, IEasyDAClient
    {
        [CanBeNull]
        private EasyDAItemChangedEventHandler _itemChanged;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerClient">The client that performs the operations.</param>
        protected DelegatingEasyDAClient([NotNull] IEasyDAClient innerClient)
        {
            if (innerClient == null) throw new ArgumentNullException("innerClient");
            InnerClient = innerClient;
        }

        /// <summary>The client that performs the operations.</summary>
        [NotNull]
        protected IEasyDAClient InnerClient { get; private set; }

        /// <inheritdoc/>
        public virtual ServerElementCollection BrowseServers(string location, OpcTechnologies technologies)
        {
            return InnerClient.BrowseServers(location, technologies);
        }

        /// <inheritdoc/>
        public virtual DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor, DANodeDescriptor parentNodeDescriptor,
            DABrowseParameters browseParameters)
        {
            return InnerClient.BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters);
        }

        /// <inheritdoc/>
        public virtual string[] BrowseAccessPaths(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            return InnerClient.BrowseAccessPaths(serverDescriptor, nodeDescriptor);
        }

        /// <inheritdoc/>
        public virtual DAPropertyElementCollection BrowseProperties(ServerDescriptor serverDescriptor, DANodeDescriptor nodeDescriptor)
        {
            return InnerClient.BrowseProperties(serverDescriptor, nodeDescriptor);
        }

        /// <inheritdoc/>
        public virtual DAVtqResult[] ReadMultipleItems(DAReadItemArguments[] argumentsArray)
        {
            return InnerClient.ReadMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual ValueResult[] ReadMultipleItemValues(DAReadItemArguments[] argumentsArray)
        {
            return InnerClient.ReadMultipleItemValues(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual ValueResult[] GetMultiplePropertyValues(DAPropertyArguments[] argumentsArray)
        {
            return InnerClient.GetMultiplePropertyValues(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual OperationResult[] WriteMultipleItems(DAItemVtqArguments[] argumentsArray)
        {
            return InnerClient.WriteMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual OperationResult[] WriteMultipleItemValues(DAItemValueArguments[] argumentsArray)
        {
            return InnerClient.WriteMultipleItemValues(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual int[] SubscribeMultipleItems(EasyDAItemSubscriptionArguments[] argumentsArray)
        {
            return InnerClient.SubscribeMultipleItems(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual void ChangeMultipleItemSubscriptions(DAHandleGroupArguments[] argumentsArray)
        {
            InnerClient.ChangeMultipleItemSubscriptions(argumentsArray);
        }

        /// <inheritdoc/>
        public virtual void UnsubscribeMultipleItems(IEnumerable<int> handles)
        {
            InnerClient.UnsubscribeMultipleItems(handles);
        }

        /// <inheritdoc/>
        public virtual void UnsubscribeAllItems()
        {
            InnerClient.UnsubscribeAllItems();
        }

        /// <inheritdoc/>
        public virtual bool IsKnownItemSubscriptionHandle(int handle)
        {
            return InnerClient.IsKnownItemSubscriptionHandle(handle);
        }

        /// <summary>
        /// Occurs when a subscribed item changes; raised with this client as the sender.
        /// </summary>
        public event EasyDAItemChangedEventHandler ItemChanged
        {
            add
            {
                lock (this)
                {
                    if (_itemChanged == null) InnerClient.ItemChanged += InnerClientOnItemChanged;
                    _itemChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _itemChanged -= value;
                    if (_itemChanged == null) InnerClient.ItemChanged -= InnerClientOnItemChanged;
                }
            }
        }

        /// <summary>Raises the <see cref="ItemChanged"/> event.</summary>
        protected virtual void OnItemChanged([NotNull] EasyDAItemChangedEventArgs e)
        {
            EasyDAItemChangedEventHandler handler = _itemChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>Disposes the inner client too.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var disposable = InnerClient as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InnerClientOnItemChanged(object sender, EasyDAItemChangedEventArgs e)
        {
            OnItemChanged(e);
        }
    } // DelegatingEasyDAClient
}
