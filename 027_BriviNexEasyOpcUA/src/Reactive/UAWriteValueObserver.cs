using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Creates an <see cref="IObserver{T}"/> object that provides the run-time <b>Write Value</b> notification operation.
    /// </summary>
    /// <remarks><para>
    /// You only need to configure the OPC server address and node information in the <see cref="UAWriteValueObserver{TValue}.AttributeArguments"/> property.
    /// </para>
    /// The UAWriteValueObserver can be then used to feed a sequence of new values to be written
    /// via the OnNext method.
    /// </remarks>
    /// <example>
    /// <para>
    /// In the following example, UAWriteValueObserver object is created to handle an observable sequence of decimal values.
    /// Then the OnNext method is called and WriteValueObserver starts pushing the messages to the OPC UA server.
    /// <code>
    /// using System;
    /// using BriviNex.EasyOpc.UA;
    /// using BriviNex.EasyOpc.UA.Reactive;
    ///
    /// class Host
    /// {
    ///     static void Main()
    ///     {
    ///         UAAttributeArguments args = new UAAttributeArguments
    ///         {
    ///             EndpointDescriptor = "opcua.urlname",
    ///             NodeDescriptor = "BriviNex/NegatedAnalogMode",
    ///             AttributeId = UAAttributeId.Value
    ///         };
    ///
    ///         var valueObserver = UAWriteValueObserver.Create&lt;decimal&gt;(args);
    ///
    ///         valueObserver.OnNext(20);
    ///     }
    /// }
    /// </code>
    /// </para>
    /// </example>
    public static class UAWriteValueObserver
    {
        /// <summary>
        /// Creates an observer of the specified type reacting to the specified endpoint, node and attribute.
        /// </summary>
        /// <typeparam name="TValue">The expected type of values to be provided.</typeparam>
        /// <param name="attributeArguments">The <see cref="UAAttributeArguments"/> object identifying the endpoint, node and attribute.</param>
        /// <returns>The created observer.</returns>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAAttributeArguments attributeArguments)
        {
            // Uses the static default selector; construct the class directly to choose a different
            // one.
            ContractUtils.RequiresNotNull(attributeArguments, nameof(attributeArguments));
            ContractUtils.EnsuresNotNullResult<UAWriteValueObserver<TValue>>();
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAWriteValueObserver{TValue}"/> class reacting to the specified endpoint, node and the default Value attribute.
        /// </summary>
        /// <typeparam name="TValue">The expected type of values to be provided.</typeparam>
        /// <param name="endpointDescriptor">The endpoint descriptor to use.</param>
        /// <param name="nodeDescriptor">The node descriptor to use.</param>
        /// <returns>The created observer.</returns>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.EnsuresNotNullResult<UAWriteValueObserver<TValue>>();
            // Builds arguments from endpoint and node only; the attribute is left at its default,
            // which the summary states is Value.
            var attributeArguments = new UAAttributeArguments(endpointDescriptor, nodeDescriptor);
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }
    }

    /// <summary>
    /// Represents a <see cref="IObserver{T}"/> object that provides the run-time <b>Write Value</b> notification operation.
    /// </summary>
    /// <remarks><para>
    /// You only need to configure the OPC server address and node information in the <see cref="AttributeArguments"/> property.
    /// </para>
    /// The UAWriteValueObserver can be then used to feed a sequence of new values to be written
    /// via the OnNext method.
    /// </remarks>
    /// <typeparam name="TValue">The expected type of values to be provided.</typeparam>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteValueObserver<TValue> : UAReactive, IObserver<TValue>
    {
        // ## NOTE: Guarded by _serialize; the objects are assumed to be used in a given thread.
        [CanBeNull]
        private EasyUAClient _client;

        /// <summary>
        /// Guards the lazy creation, the write and the release of _client.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="UAWriteValueObserver{TValue}"/> class with the specified client provider and attribute specification.
        /// </summary>
        /// <param name="clientSelector">The client selector.</param>
        /// <param name="attributeArguments">The arguments to be used for the "write value" operation.</param>
        public UAWriteValueObserver([NotNull] EasyUAClientSelector clientSelector, [NotNull] UAAttributeArguments attributeArguments) :
            base(clientSelector)
        {
            // Rechecked after the base constructor, which already rejects a null selector.
            ContractUtils.RequiresNotNull(clientSelector, nameof(clientSelector));
            ContractUtils.RequiresNotNull(attributeArguments, nameof(attributeArguments));
            AttributeArguments = attributeArguments;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="UAWriteValueObserver{TValue}"/> class.
        /// </summary>
        /// <remarks>
        /// It gets called during finalization and returns the client object, if any,
        /// and thus is a safety mechanism.
        /// </remarks>
        ~UAWriteValueObserver()
        {
            // Returns the client if OnCompleted was never called, so an abandoned observer still
            // releases it.
            if (_client != null)
            {
                ReturnClient(_client);
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the arguments to be used for the "write value" operation.
        /// </summary>
        /// <value>
        /// The arguments to be used for the "write value" operation.
        /// </value>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Holds all arguments needed to specify a node together with its attribute in an OPC-UA server.")]
        [NotNull]
        public UAAttributeArguments AttributeArguments { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Provides the observer with a new value in the sequence.
        /// </summary>
        /// <param name="value">The attribute value to be supplied to the server.</param>
        public void OnNext([CanBeNull] TValue value)
        {
            // The static type, not the runtime type of value, is passed, so a null value still
            // carries a type.
            var valueType = typeof(TValue);

            // New arguments are built for every value; AttributeArguments itself is never changed
            // by writes.
            var writeValueArguments = new UAWriteValueArguments(AttributeArguments.EndpointDescriptor,
                AttributeArguments.NodeDescriptor, value, valueType)
            {
                AttributeId = AttributeArguments.AttributeId,
            };

            // The first OnNext obtains the client and later calls reuse it until OnCompleted
            // clears it.
            lock (_serialize)
            {
                if (_client == null)
                {
                    // Obtain from the flyweight pool
                    _client = ObtainClient();
                }

                // Called inside the lock, so a concurrent OnCompleted cannot clear _client in
                // between.
                _client.WriteValue(writeValueArguments);
            }
        }

        /// <summary>
        /// Notifies the observer that an exception has occurred.
        /// </summary>
        /// <param name="error">An object that provides additional information about the error.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        public void OnCompleted()
        {
            // Same lock as in OnNext, so creating and releasing the client cannot interleave.
            lock (_serialize)
            {
                if (_client != null)
                {
                    // At this point don't need the client anymore
                    ReturnClient(_client);
                    // Cleared so that a later OnNext obtains a fresh client instead of reusing a
                    // returned one.
                    _client = null;
                }
            }
        }

        #endregion

        #region Contract Invariant

        // ReSharper disable RedundantNameQualifier

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
           // The lock object is created once, so every caller locks on the same instance.
           Contract.Invariant(_serialize != null);
           // Every write reads endpoint, node and attribute from here, so it must never be null.
           Contract.Invariant(AttributeArguments != null);
        }

        // ReSharper restore RedundantNameQualifier

        #endregion
    }
}
