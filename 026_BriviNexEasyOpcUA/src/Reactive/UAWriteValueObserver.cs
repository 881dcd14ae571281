using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Defines convenience (static) methods for the <see cref="UAWriteValueObserver{TValue}"/> class.
    /// </summary>
    public static class UAWriteValueObserver
    {
        // ----------------------------------------------------------------------
        /// <summary>
        /// Returns a new <see cref="UAWriteValueObserver{TValue}"/> object that uses the specified attribute arguments.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="attributeArguments">
        /// The attribute arguments.
        /// </param>
        /// <returns>
        /// The new <see cref="UAWriteValueObserver{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAAttributeArguments attributeArguments)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(attributeArguments != null, "attributeArguments");

            // Binds to the default client selector as it is when this method is called.
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Returns a new <see cref="UAWriteValueObserver{TValue}"/> object that uses attributeArguments initialized with specified endpoint and node descriptors.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="endpointDescriptor">
        /// The OPC endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The OPC node descriptor.
        /// </param>
        /// <returns>
        /// The new <see cref="UAWriteValueObserver{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // The node is addressed through UAAttributeArguments built from only the two
            // descriptors. The attribute id used later in writes therefore comes from that type's
            // own default.
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector,
                new UAAttributeArguments(endpointDescriptor, nodeDescriptor));
        }

        // ----------------------------------------------------------------------
    }
}
