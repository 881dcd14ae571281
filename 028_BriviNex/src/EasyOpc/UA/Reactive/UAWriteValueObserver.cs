namespace BriviNex.EasyOpc.UA.Reactive
{
    #region Namespaces
    // ReSharper disable UnusedImportClause
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.EasyOpc.UA.Generic;
    // ReSharper restore UnusedImportClause
    #endregion

    /// <summary>
    /// Creates a UAWriteValueObserver.
    /// </summary>
    public static class UAWriteValueObserver
    {
        /// <summary>
        /// Creates a UAWriteValueObserver.
        /// </summary>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>([NotNull] UAAttributeArguments attributeArguments)
        {
            // Uses the selector current at call time; later changes to DefaultClientSelector do
            // not affect the returned observer.
            Contract.Requires<ArgumentNullException>(attributeArguments != null);
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector, attributeArguments);
        }

        /// <summary>
        /// Creates a UAWriteValueObserver.
        /// </summary>
        [NotNull]
        public static UAWriteValueObserver<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // Only the endpoint and node are given here, so the attribute written is whatever
            // UAAttributeArguments selects by default.
            return new UAWriteValueObserver<TValue>(UAReactive.DefaultClientSelector,
                new UAAttributeArguments(endpointDescriptor, nodeDescriptor));
        }
    }

    /// <summary>
    /// Provides observation capability for OPC-UA, using
    /// the Rx (Reactive Extensions) framework.
    /// The observation is done by writing the value to the server - therefore, the 
    /// purpose of this class is to create an object that can
    /// represent a writable node. This class is thread-safe.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteValueObserver<TValue> : UAReactive, IObserver<TValue>
    {
        #region Privates

        /// <summary>
        /// Null until the first OnNext and again after OnCompleted, so the observer holds a pooled
        /// client only while values are being written.
        /// </summary>
        [CanBeNull]
        private EasyUAClient _client;

        /// <summary>
        /// A private lock object rather than this, so outside code that locks on the observer
        /// cannot block client creation or release.
        /// </summary>
        [NotNull]
        private readonly object _serialize;

        #endregion

        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        public UAWriteValueObserver(
            [NotNull] EasyUAClientSelector clientSelector,
            [NotNull] UAAttributeArguments attributeArguments)
            : base(clientSelector)
        {
            Contract.Requires<ArgumentNullException>(clientSelector != null);
            Contract.Requires<ArgumentNullException>(attributeArguments != null);

            this._serialize = new object();
            this.AttributeArguments = attributeArguments;
        }

        /// <summary>
        /// Destructor (finalizer, in .NET terminology).
        /// </summary>
        ~UAWriteValueObserver()
        {
            // A finalizer runs on the finalizer thread without taking the lock. It returns a
            // client only if OnCompleted never released it.
            if (this._client != null)
            {
                ReturnClient(this._client);
            }
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// Describes the attribute to be written.
        /// </summary>
        [NotNull]
        public UAAttributeArguments AttributeArguments { get; private set; }

        #endregion

        #region IObserver<TValue> Members

        /// <summary>
        /// Provides the observer with a new data value.
        /// </summary>
        /// <param name="value">Current data value. This can be <b>null</b>.</param>
        public void OnNext([CanBeNull]TValue value)
        {
            // Prepare the structure describing the node and value
            Type valueType = typeof(TValue);
            // The declared TValue is passed as the value type, so a null value still carries a
            // type for the write.
            var writeValueArguments = new UAWriteValueArguments(
                this.AttributeArguments.EndpointDescriptor, 
                this.AttributeArguments.NodeDescriptor, 
                value, valueType);
            // The attribute id is copied separately because the constructor call above takes only
            // the endpoint, node and value.
            writeValueArguments.AttributeId = this.AttributeArguments.AttributeId;

            // Create client, lazily (if not already created)
            lock (this._serialize)
            {
                // The check happens under the lock, so concurrent first calls to OnNext obtain
                // only one client between them. A licence failure throws here on every OnNext
                // until a client is granted.
                if (this._client == null)
                {
                    this._client = this.ObtainClient();
                }
            }

            // Call the operation
            this._client.WriteValue(writeValueArguments);
        }

        /// <summary>
        /// Notifies the observer that the provider has experienced an error condition.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void OnError(Exception error)
        {
            // Errors from the source are not forwarded or acted on; the client stays held until
            // OnCompleted or finalization.
            Contract.Requires(error != null);
        }

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        public void OnCompleted()
        {
            // The same lock as OnNext's lazy creation, so a release cannot interleave with
            // creating the client. After the release, a later OnNext obtains a fresh client.
            lock (this._serialize)
            {
                if (this._client != null)
                {
                    ReturnClient(this._client);
                    this._client = null;
                }
            }
        }

        #endregion
    }
}
