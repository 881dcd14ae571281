/*
 * Static factory overloads that create a UAWriteValueObserver<TValue> bound to one node attribute
 * and to UAReactive.DefaultClientSelector. The observer obtains and returns its client through the
 * selector held by that static property at creation time. One overload uses a ready
 * UAAttributeArguments, and the other builds one from an endpoint and a node descriptor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// An observer that writes a value.
    /// </summary>
    public static class UAWriteValueObserver
    {
        /// <summary>
        /// Factory function.
        /// </summary>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="attributeArguments">Attribute arguments.</param>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAAttributeArguments attributeArguments)
        {
            ContractUtils.RequiresNotNull(attributeArguments, "attributeArguments");
            ContractUtils.EnsuresNotNullResult<UAWriteValueObserver<TValue>>();

            // DefaultClientSelector is read once, here. Reassigning the static property later does
            // not change the selector of observers already created.
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }

        /// <summary>
        /// Factory function.
        /// </summary>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<UAWriteValueObserver<TValue>>();

            // Only the endpoint and node are given, so AttributeId keeps whatever
            // UAAttributeArguments sets by default. OnNext copies that value into every write.
            var attributeArguments = new UAAttributeArguments(endpointDescriptor, nodeDescriptor);
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }
    }
}
